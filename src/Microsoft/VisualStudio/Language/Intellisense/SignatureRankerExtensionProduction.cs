/*
 * Pairs a signature ranker from the production site with the content types it applies to;
 * activation state and resources are read from the site.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using System.Collections.Generic;
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class SignatureRankerExtensionProduction : ISignatureRankerExtension, IProduction
    {
        private IProductionSite<ISignatureRanker> _site;
        private IEnumerable<string> contentTypes;

        public SignatureRankerExtensionProduction(IProductionSite<ISignatureRanker> _site)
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
        /// Resolved from the site on each access; no ranker is held here.
        /// </summary>
        public ISignatureRanker Instance
        {
            get { return this._site.Instance; }
        }

        /// <summary>
        /// Set by an internal setter in the same assembly. Readers see null until it runs, and
        /// nothing here stops a later set from replacing the value.
        /// </summary>
        public IEnumerable<string> ContentTypes
        {
            get
            { 
                return this.contentTypes; 
            }
        
            internal set
            {
                this.contentTypes = value; 
            }
        }
     }
}
