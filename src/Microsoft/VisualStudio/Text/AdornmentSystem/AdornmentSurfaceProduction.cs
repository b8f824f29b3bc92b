/*
 * Passes requests for an adornment surface, keyed by text view and adornment type, straight
 * through to the selector that the production site yields.
 */
namespace Microsoft.VisualStudio.Text.AdornmentSystem
{
    using System;

    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;
    using Microsoft.VisualStudio.Text.Editor;

    internal sealed class AdornmentSurfaceProduction : IAdornmentSurfaceSelector, IProduction
    {
        private IProductionSite<IAdornmentSurfaceSelector> _site;

        public AdornmentSurfaceProduction(IProductionSite<IAdornmentSurfaceSelector> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        /// <summary>
        /// This adapter adds no checks, so null arguments reach the site's instance as given.
        /// </summary>
        public IAdornmentSurface CreateAdornmentSurface(IWpfTextView textView, Type adornmentType)
        {
            return this._site.Instance.CreateAdornmentSurface(textView, adornmentType);
        }
    }
}
