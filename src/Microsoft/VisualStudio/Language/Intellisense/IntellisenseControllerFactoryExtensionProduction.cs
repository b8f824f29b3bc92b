/*
 * Pairs an Intellisense controller factory from the production site with the list of content types
 * it applies to. The content types are set by an internal setter and can be read without resolving
 * the factory.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using System.Collections.Generic;
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class IntellisenseControllerFactoryExtensionProduction : IIntellisenseControllerFactoryExtension, IProduction
    {
        private IProductionSite<IntellisenseControllerFactory> _site;
        private IEnumerable<string> contentTypes;

        public IntellisenseControllerFactoryExtensionProduction(IProductionSite<IntellisenseControllerFactory> _site)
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
        /// Each read goes to the site's instance; nothing is cached in this class.
        /// </summary>
        public IntellisenseControllerFactory Instance
        {
            get { return this._site.Instance; }
        }

        /// <summary>
        /// Kept as the enumerable given; it is null until set and is not copied or checked for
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
