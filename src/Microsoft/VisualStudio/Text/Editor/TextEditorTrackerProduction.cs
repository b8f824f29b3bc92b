/*
 * Forwards editor tracking to the tracker the production site supplies. Switching tracking on or
 * off, tagging an editor and reporting live editors all go to the site's instance.
 */
namespace Microsoft.VisualStudio.Text.Editor
{
    using System.IO;

    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class TextEditorTrackerProduction : ITextEditorTracker, IProduction
    {
        private IProductionSite<ITextEditorTracker> _site;

        public TextEditorTrackerProduction(IProductionSite<ITextEditorTracker> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        /// <summary>
        /// Both get and set go to the site's instance, so the flag lives there and not in this
        /// adapter.
        /// </summary>
        public bool TrackEditors
        {
            get { return this._site.Instance.TrackEditors; }
            set { this._site.Instance.TrackEditors = value; }
        }
 
        public void TagEditor(Microsoft.VisualStudio.Text.Editor.IWpfTextView editor, string tag)
        {
            this._site.Instance.TagEditor(editor, tag);
        }

        /// <summary>
        /// The writer and the returned count pass through unchanged.
        /// </summary>
        public int ReportLiveEditors(TextWriter writer)
        {
            return this._site.Instance.ReportLiveEditors(writer);
        }
    }
}
