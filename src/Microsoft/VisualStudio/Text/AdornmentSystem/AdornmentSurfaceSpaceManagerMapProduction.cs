/*
 * Forwards creation of the aggregate adornment surface for a WPF text view to the map that the
 * production site provides, keeping only the site as state.
 */
namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    using Microsoft.VisualStudio.Text.Editor;

    internal sealed class AdornmentSurfaceSpaceManagerMapProduction : IAdornmentSurfaceSpaceManagerMap, IProduction
    {
        private IProductionSite<IAdornmentSurfaceSpaceManagerMap> _site;

        public AdornmentSurfaceSpaceManagerMapProduction(IProductionSite<IAdornmentSurfaceSpaceManagerMap> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        /// <summary>
        /// Each call resolves the site's instance afresh and returns its result unchanged.
        /// </summary>
        public IAggregateAdornmentSurface CreateAdornmentSurfaceSpaceManager(IWpfTextView wpfTextView)
        {
            return this._site.Instance.CreateAdornmentSurfaceSpaceManager(wpfTextView);
        }
    }
}
