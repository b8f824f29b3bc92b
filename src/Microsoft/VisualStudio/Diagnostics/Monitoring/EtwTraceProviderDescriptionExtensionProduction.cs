/*
 * Holds the description of a trace provider, an id and a name, with activation state and resources
 * read from the production site. Both strings are set by internal setters in the same assembly and
 * stay null until set.
 */
namespace Microsoft.VisualStudio.Diagnostics.Monitoring
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    
    internal sealed class EtwTraceProviderDescriptionExtensionProduction : IEtwTraceProviderDescriptionExtension, IProduction
    {
        private IProductionSite _site;
        private string traceProviderId;
        private string traceProviderName;

        public EtwTraceProviderDescriptionExtensionProduction(IProductionSite _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        public ActivationState ActivationState
        {
            get { return this._site.ActivationState; }
        }

        public IResources Resources
        {
            get { return this._site; }
        }

        /// <summary>
        /// Stored as given; no check for empty or duplicate ids is made here.
        /// </summary>
        public string TraceProviderId
        {
            get
            { 
                return this.traceProviderId; 
            }
        
            internal set
            {
                this.traceProviderId = value; 
            }
        }
 
        /// <summary>
        /// The name is stored apart from the id, and setting one never changes the other.
        /// </summary>
        public string TraceProviderName
        {
            get
            { 
                return this.traceProviderName; 
            }
        
            internal set
            {
                this.traceProviderName = value; 
            }
        }
     }
}
