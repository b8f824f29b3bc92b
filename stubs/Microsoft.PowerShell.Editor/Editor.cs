/*
 * Stand-in for the editor platform's text views: the editor factory that also tracks the views it
 * makes, scroll maps, formatted text sources, and the margin, key processor, mouse binding and line
 * transform factories. WPF is not rebuilt and nothing draws, so a view is a plain object over its
 * buffer and the factories of margins, key processors and mouse bindings are plain parts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text.AdornmentSystem;
using Microsoft.VisualStudio.Text.Classification;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.UI.Undo;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.Utilities.Implementation;

namespace Microsoft.VisualStudio.Text.Editor
{
    public interface ITextView
    {
        ITextBuffer TextBuffer { get; }
    }

    public interface IWpfTextView : ITextView
    {
    }

    public interface IWpfTextViewHost
    {
    }

    public interface ITextEditorFactory
    {
        IWpfTextView CreateTextView(IEnvironment context);

        IWpfTextView CreateTextView(ITextBuffer textBuffer, IEnvironment context);

        IWpfTextViewHost CreateTextViewHost(IEnvironment context);

        IWpfTextViewHost CreateTextViewHost(ITextBuffer textBuffer, IEnvironment context, bool setFocus);

        IWpfTextViewHost CreateTextViewHost(IWpfTextView wpfTextView);
    }

    public interface ITextEditorTracker
    {
        bool TrackEditors { get; set; }

        void TagEditor(IWpfTextView editor, string tag);

        int ReportLiveEditors(TextWriter writer);
    }

    public interface IScrollMap
    {
    }

    public interface IScrollMapFactory
    {
        IScrollMap Create(ITextView textView);
    }

    public interface IFormattedTextSource
    {
    }

    public interface IFormattedTextSourceFactory
    {
        IFormattedTextSource Create(ITextSnapshot snapshot, int tabSize, double baseIndent, double wordWrapWidth, double maxAutoIndent, IAggregateAdornmentSurface aggregateAdornmentSurface, IClassifier aggregateClassifier);
    }

    public delegate void TextViewService(IWpfTextView textView, IEnvironment context);

    public interface ITextViewServiceExtension : IExtension
    {
        IEnumerable<string> ContentTypes { get; }

        TextViewService Instance { get; }
    }

    public abstract class LineTransformSourceFactory
    {
    }

    public interface ILineTransformSourceFactoryExtension : IExtension
    {
        LineTransformSourceFactory Instance { get; }
    }

    public enum MarginPlacement
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public abstract class WpfTextViewMarginFactory
    {
    }

    public interface IWpfTextViewMarginFactoryExtension : IExtension
    {
        string Name { get; }

        string Before { get; }

        string After { get; }

        MarginPlacement MarginPlacement { get; }

        WpfTextViewMarginFactory Instance { get; }
    }

    public abstract class KeyProcessorFactory
    {
    }

    public interface IKeyProcessorFactoryExtension : IExtension
    {
        string Name { get; }

        string Before { get; }

        string After { get; }

        KeyProcessorFactory Instance { get; }
    }

    public abstract class MouseBindingFactory
    {
    }

    public interface IMouseBindingFactoryExtension : IExtension
    {
        MouseBindingFactory Instance { get; }
    }
}

namespace Microsoft.VisualStudio.Text.Editor.Implementation
{
    /// <summary>
    /// Base of the parts that are made for one view and hold it.
    /// </summary>
    public abstract class TextViewPart
    {
        protected TextViewPart(ITextView textView)
        {
            TextView = textView;
        }

        public ITextView TextView { get; }
    }

    public sealed class WpfTextView : TextBufferPart, IWpfTextView
    {
        public WpfTextView(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class WpfTextViewHost : IWpfTextViewHost, IAdornmentSurfaceHost
    {
        public WpfTextViewHost(IWpfTextView textView)
        {
            TextView = textView;
        }

        public IWpfTextView TextView { get; }
    }

    /// <summary>
    /// One part behind the editor factory and the editor tracker. A new view is handed to each text
    /// view service described for its buffer's content type.
    /// </summary>
    public sealed class WpfTextEditorFactory : ITextEditorFactory, ITextEditorTracker
    {
        private IAdornmentAggregatorCache _adornmentAggregatorCache;
        private IAdornmentSurfaceManagerFactory _adornmentSurfaceManagerFactory;
        private IClassifierAggregatorProvider _classifierAggregatorProvider;
        private IEditorOperationsProvider _editorOperationsProvider;
        private ITextBufferFactory _textBufferFactory;
        private IClassificationFormatMap _classificationFormatMap;
        private IClassificationTypeRegistry _classificationTypeRegistry;
        private IFormattedTextSourceFactory _formattedTextSourceFactory;
        private IEnumerable<ILineTransformSourceFactoryExtension> _lineTransformSourceFactories;
        private IEnumerable<IWpfTextViewMarginFactoryExtension> _wpfTextViewMarginFactories;
        private IEnumerable<IMouseBindingFactoryExtension> _mouseBindingFactories;
        private IEnumerable<IKeyProcessorFactoryExtension> _keyProcessorFactories;
        private IEnumerable<ITextViewServiceExtension> _textViewServices;
        private readonly LiveObjectTracker<IWpfTextView> _tracker = new LiveObjectTracker<IWpfTextView>(editor => "view of a " + editor.TextBuffer.ContentType.TypeName + " buffer");

        public bool TrackEditors { get { return _tracker.Tracking; } set { _tracker.Tracking = value; } }

        public IWpfTextView CreateTextView(IEnvironment context)
        {
            return CreateTextView(_textBufferFactory.CreateTextBuffer(), context);
        }

        public IWpfTextView CreateTextView(ITextBuffer textBuffer, IEnvironment context)
        {
            IWpfTextView view = new WpfTextView(textBuffer);
            foreach (ITextViewServiceExtension service in _textViewServices.Where(extension => ContentTypeMatch.Fits(textBuffer.ContentType, extension.ContentTypes)))
            {
                service.Instance(view, context);
            }
            return _tracker.Made(view);
        }

        public IWpfTextViewHost CreateTextViewHost(IEnvironment context)
        {
            return CreateTextViewHost(CreateTextView(context));
        }

        public IWpfTextViewHost CreateTextViewHost(ITextBuffer textBuffer, IEnvironment context, bool setFocus)
        {
            // The setFocus argument is ignored in this stub, and no view takes focus. In the
            // editor platform, setFocus decides whether the new view gets keyboard focus once it
            // is created.
            return CreateTextViewHost(CreateTextView(textBuffer, context));
        }

        public IWpfTextViewHost CreateTextViewHost(IWpfTextView wpfTextView)
        {
            // The host here only holds the view and builds nothing around it. In the editor
            // platform, making a host also builds the view's margins, such as line numbers and
            // scroll bars, from the registered margin factories. This stub never calls those
            // factories.
            return new WpfTextViewHost(wpfTextView);
        }

        public void TagEditor(IWpfTextView editor, string tag)
        {
            _tracker.Tag(editor, tag);
        }

        /// <summary>
        /// Writes a line for each view made while tracking was on and returns their count.
        /// </summary>
        public int ReportLiveEditors(TextWriter writer)
        {
            return _tracker.Report(writer);
        }
    }

    public sealed class ScrollMap : TextViewPart, IScrollMap
    {
        public ScrollMap(ITextView textView) : base(textView)
        {
        }
    }

    public sealed class DefaultScrollMapFactory : IScrollMapFactory
    {
        public IScrollMap Create(ITextView textView)
        {
            return new ScrollMap(textView);
        }
    }

    public sealed class FormattedTextSource : IFormattedTextSource
    {
        public FormattedTextSource(ITextSnapshot topTextSnapshot, int tabSize, double baseIndent, double wordWrapWidth, double maxAutoIndent, IAggregateAdornmentSurface aggregateAdornmentSurface, IClassifier aggregateClassifier)
        {
            TopTextSnapshot = topTextSnapshot;
            TabSize = tabSize;
            BaseIndent = baseIndent;
            WordWrapWidth = wordWrapWidth;
            MaxAutoIndent = maxAutoIndent;
            AggregateAdornmentSurface = aggregateAdornmentSurface;
            AggregateClassifier = aggregateClassifier;
        }

        public ITextSnapshot TopTextSnapshot { get; }

        public int TabSize { get; }

        public double BaseIndent { get; }

        public double WordWrapWidth { get; }

        public double MaxAutoIndent { get; }

        public IAggregateAdornmentSurface AggregateAdornmentSurface { get; }

        public IClassifier AggregateClassifier { get; }
    }

    public sealed class FormattedTextSourceFactory : IFormattedTextSourceFactory
    {
        private IClassificationTypeRegistry _classificationTypeRegistry;
        private IClassificationFormatMap _classificationFormatMap;

        public IFormattedTextSource Create(ITextSnapshot snapshot, int tabSize, double baseIndent, double wordWrapWidth, double maxAutoIndent, IAggregateAdornmentSurface aggregateAdornmentSurface, IClassifier aggregateClassifier)
        {
            return new FormattedTextSource(snapshot, tabSize, baseIndent, wordWrapWidth, maxAutoIndent, aggregateAdornmentSurface, aggregateClassifier);
        }
    }

    public sealed class WpfLineNumberMarginFactory : WpfTextViewMarginFactory
    {
        private IEditorOperationsProvider _editorOperationsProvider;
        private IClassificationFormatMap _classificationFormatMap;
        private IClassificationTypeRegistry _classificationTypeRegistry;
    }

    public sealed class DefaultHorizontalScrollbarFactory : WpfTextViewMarginFactory
    {
    }

    public sealed class DefaultVerticalScrollbarFactory : WpfTextViewMarginFactory
    {
        private IScrollMapFactory _scrollMapFactory;
    }

    public sealed class SpacerMarginFactory : WpfTextViewMarginFactory
    {
        private IEditorOperationsProvider _editorOperationsProvider;
    }

    public sealed class DefaultKeyProcessorFactory : KeyProcessorFactory
    {
        private IEditorOperationsProvider _editorOperationsProvider;
        private IUndoHistoryRegistry _undoHistoryRegistry;
    }

    public sealed class ClickMouseBindingFactory : MouseBindingFactory
    {
        private IEditorOperationsProvider _editorOperationsProvider;
        private ITextStructureNavigatorFactory _textStructureNavigatorFactory;
    }
}
