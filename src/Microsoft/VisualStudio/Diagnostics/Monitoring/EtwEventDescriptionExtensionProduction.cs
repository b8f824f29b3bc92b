/*
 * Holds the description of one trace event: its id, the id of its trace provider, its level and
 * its name. Activation state and resources are taken from the production site. All four values are
 * set through internal setters; until then the string fields are null and the level holds its
 * type's default.
 */
namespace Microsoft.VisualStudio.Diagnostics.Monitoring
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    
    internal sealed class EtwEventDescriptionExtensionProduction : IEtwEventDescriptionExtension, IProduction
    {
        private IProductionSite _site;
        private string eventId;
        private string traceProviderId;
        private TraceLevel eventLevel;
        private string eventName;

        public EtwEventDescriptionExtensionProduction(IProductionSite _site)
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

        /// <summary>
        /// The site object itself is returned as the resources.
        /// </summary>
        public IResources Resources
        {
            get { return this._site; }
        }

        public string EventId
        {
            get
            { 
                return this.eventId; 
            }
        
            internal set
            {
                this.eventId = value; 
            }
        }
 
        /// <summary>
        /// This id is kept as a plain string; nothing here checks that a trace provider description
        /// with the same id exists.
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
        /// Stored as given; no range check is made on the level.
        /// </summary>
        public TraceLevel EventLevel
        {
            get
            { 
                return this.eventLevel; 
            }
        
            internal set
            {
                this.eventLevel = value; 
            }
        }
 
        public string EventName
        {
            get
            { 
                return this.eventName; 
            }
        
            internal set
            {
                this.eventName = value; 
            }
        }
     }
}
