/*
 * Forwards adornment surface manager creation to the factory that the production site supplies.
 * Callers can hold this adapter while the site decides which real factory serves each call.
 */
namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    using Microsoft.VisualStudio.Text.Editor;

    internal sealed class AdornmentSurfaceManagerFactoryProduction : IAdornmentSurfaceManagerFactory, IProduction
    {
        private IProductionSite<IAdornmentSurfaceManagerFactory> _site;

        public AdornmentSurfaceManagerFactoryProduction(IProductionSite<IAdornmentSurfaceManagerFactory> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        /// <summary>
        /// The site's instance is read on each call, not cached here.
        /// </summary>
        public IAdornmentSurfaceManager CreateAdornmentSurfaceManager(IAdornmentSurfaceHost adornmentSurfaceHost)
        {
            return this._site.Instance.CreateAdornmentSurfaceManager(adornmentSurfaceHost);
        }
    }
}
