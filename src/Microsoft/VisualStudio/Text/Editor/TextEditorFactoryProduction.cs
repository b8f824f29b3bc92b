/*
 * Forwards text view and text view host creation to the editor factory supplied by the production
 * site. Each overload maps to the same-named overload on the site's instance with its arguments
 * untouched.
 */
namespace Microsoft.VisualStudio.Text.Editor
{
    using Microsoft.VisualStudio.ApplicationModel.Environments;

    using Microsoft.VisualStudio.Text;
    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class TextEditorFactoryProduction : ITextEditorFactory, IProduction
    {
        private IProductionSite<ITextEditorFactory> _site;

        public TextEditorFactoryProduction(IProductionSite<ITextEditorFactory> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        /// <summary>
        /// Overloads without a text buffer leave buffer creation to the site's instance.
        /// </summary>
        public IWpfTextView CreateTextView(IEnvironment context)
        {
            return this._site.Instance.CreateTextView(context);
        }

        public IWpfTextView CreateTextView(ITextBuffer textBuffer, IEnvironment context)
        {
            return this._site.Instance.CreateTextView(textBuffer, context);
        }

        public IWpfTextViewHost CreateTextViewHost(IEnvironment context)
        {
            return this._site.Instance.CreateTextViewHost(context);
        }

        /// <summary>
        /// setFocus is passed through as given; this adapter does not touch focus itself.
        /// </summary>
        public IWpfTextViewHost CreateTextViewHost(ITextBuffer textBuffer, IEnvironment context, bool setFocus)
        {
            return this._site.Instance.CreateTextViewHost(textBuffer, context, setFocus);
        }

        /// <summary>
        /// Wraps an existing view rather than creating one; the view comes from the caller.
        /// </summary>
        public IWpfTextViewHost CreateTextViewHost(IWpfTextView wpfTextView)
        {
            return this._site.Instance.CreateTextViewHost(wpfTextView);
        }
    }
}
