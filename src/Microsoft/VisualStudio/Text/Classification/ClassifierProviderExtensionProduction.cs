/*
 * Pairs a classifier provider obtained from the production site with the content types it applies
 * to, and exposes the site's activation state and the site itself as resources.
 */
namespace Microsoft.VisualStudio.Text.Classification
{
    using System.Collections.Generic;

    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class ClassifierProviderExtensionProduction : IClassifierProviderExtension, IProduction
    {
        private IProductionSite<ClassifierProvider> _site;
        private IEnumerable<string> contentTypes;

        public ClassifierProviderExtensionProduction(IProductionSite<ClassifierProvider> _site)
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
        /// Read from the site on every access, so no provider is kept here.
        /// </summary>
        public ClassifierProvider Instance
        {
            get { return this._site.Instance; }
        }
 
        /// <summary>
        /// Null until the internal setter runs; stored by reference without copying or checking for
        /// duplicates.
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
