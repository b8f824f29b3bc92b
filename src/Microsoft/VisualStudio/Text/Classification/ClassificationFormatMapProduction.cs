/*
 * Exposes the classification format map through the production site, passing every read, write,
 * priority swap and change subscription to the site's instance at the moment of the call. No
 * formatting data is held here, so the site's instance stays the single owner of text properties
 * and priority order.
 */
namespace Microsoft.VisualStudio.Text.Classification
{
    using System;
    using System.Collections.ObjectModel;

    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class ClassificationFormatMapProduction : IClassificationFormatMap, IProduction
    {
        private IProductionSite<IClassificationFormatMap> _site;

        public ClassificationFormatMapProduction(IProductionSite<IClassificationFormatMap> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        public Microsoft.VisualStudio.Text.Editor.TextFormattingRunProperties GetTextProperties(IClassificationType classificationType)
        {
            return this._site.Instance.GetTextProperties(classificationType);
        }

        public void SetTextProperties(IClassificationType classificationType, Microsoft.VisualStudio.Text.Editor.TextFormattingRunProperties properties)
        {
            this._site.Instance.SetTextProperties(classificationType, properties);
        }

        /// <summary>
        /// Returns the instance's read-only collection unchanged rather than a copy made here.
        /// </summary>
        public ReadOnlyCollection<IClassificationType> CurrentPriorityOrder
        {
            get { return this._site.Instance.CurrentPriorityOrder; }
        }

        public void SwapPriorities(IClassificationType firstType, IClassificationType secondType)
        {
            this._site.Instance.SwapPriorities(firstType, secondType);
        }
         
        /// <summary>
        /// Handlers are added to and removed from the site's instance directly, so a removal only
        /// takes effect if the site yields the same instance that received the add.
        /// </summary>
        public event EventHandler<EventArgs> ClassificationFormatMapChanged
        {
            add
            {
                this._site.Instance.ClassificationFormatMapChanged += value;
            }
            remove
            {
                this._site.Instance.ClassificationFormatMapChanged -= value;
            }
        }
    }
}
