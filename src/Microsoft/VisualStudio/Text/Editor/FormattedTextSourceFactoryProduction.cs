/*
 * Forwards creation of a formatted text source to the factory the production site supplies; the
 * adapter holds only the site.
 */
namespace Microsoft.VisualStudio.Text.Editor
{
    using Microsoft.VisualStudio.Text;
    using Microsoft.VisualStudio.Text.AdornmentSystem;
    using Microsoft.VisualStudio.Text.Classification;
 
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class FormattedTextSourceFactoryProduction : IFormattedTextSourceFactory, IProduction
    {
        private IProductionSite<IFormattedTextSourceFactory> _site;

        public FormattedTextSourceFactoryProduction(IProductionSite<IFormattedTextSourceFactory> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        /// <summary>
        /// All seven arguments go through in the same order with no validation or defaults applied
        /// here, so a zero tab size or wrap width reaches the factory as given.
        /// </summary>
        public IFormattedTextSource Create(ITextSnapshot snapshot, int tabSize, double baseIndent, double wordWrapWidth, double maxAutoIndent, IAggregateAdornmentSurface aggregateAdornmentSurface, IClassifier aggregateClassifier)
        {
            return this._site.Instance.Create(snapshot, tabSize, baseIndent, wordWrapWidth, maxAutoIndent, aggregateAdornmentSurface, aggregateClassifier);
        }
    }
}
