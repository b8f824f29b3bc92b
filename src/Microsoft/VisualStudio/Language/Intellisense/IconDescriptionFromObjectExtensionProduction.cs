/*
 * Exposes an IconDescriptionFromObject produced by the production site, along with the site's
 * activation state and the site itself as resources. It carries no metadata of its own.
 */
namespace Microsoft.VisualStudio.Language.Intellisense
{
    using Microsoft.VisualStudio.AssetSystem;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class IconDescriptionFromObjectExtensionProduction : IIconDescriptionFromObjectExtension, IProduction
    {
        private IProductionSite<IconDescriptionFromObject> _site;

        public IconDescriptionFromObjectExtensionProduction(IProductionSite<IconDescriptionFromObject> _site)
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
        /// Resolved from the site on each access rather than stored.
        /// </summary>
        public IconDescriptionFromObject Instance
        {
            get { return this._site.Instance; }
        }
     }
}
