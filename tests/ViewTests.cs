/*
 * The editor factory and tracker, the text view service, margins, key processors, mouse
 * bindings, line transforms, scroll maps and formatted text sources.
 */
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Language.Intellisense.Implementation;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks, through the Service, Extensions, Buffer and View helpers inherited from HostTest,
    /// that editor parts are wired as expected. One test creates views and hosts and follows them
    /// through the view-service connector and the editor tracker. The second reads the exported
    /// margin, key processor, mouse binding and line transform extensions, with their names,
    /// placements, ordering hints and implementing types. The last checks that a scroll map and a
    /// formatted text source keep the view, snapshot and numbers passed to them.
    /// </summary>
    public class ViewTests : HostTest
    {
        [Fact]
        public void ViewsAreHandedToTheirServicesAndReportedWhileTracking()
        {
            ITextEditorFactory factory = Service<ITextEditorFactory>();
            ITextEditorTracker tracker = Service<ITextEditorTracker>();
            ITextViewServiceExtension service = Assert.Single(Extensions<ITextViewServiceExtension>());
            ITextBuffer buffer = Buffer("PowerShell", "dir");
            // Tracking is switched on before either view is created, and the count of 2 asserted
            // below covers both the tagged view and the plain one.
            tracker.TrackEditors = true;

            IWpfTextView view = factory.CreateTextView(buffer, null);
            // No buffer is supplied here, yet the view still gets one, whose content type name is
            // checked below to be UNKNOWN.
            IWpfTextView plain = factory.CreateTextView(null);
            tracker.TagEditor(view, "script");
            StringWriter report = new StringWriter();

            Assert.Same(buffer, view.TextBuffer);
            Assert.Equal("OnTextViewCreated", service.Instance.Method.Name);
            // The extension's instance is a delegate whose target is a Connector, and that
            // connector has received only the first view, not the plain one.
            Assert.Equal(new[] { view }, Assert.IsType<Connector>(service.Instance.Target).TextViews);
            Assert.Equal("UNKNOWN", plain.TextBuffer.ContentType.TypeName);
            Assert.Equal(2, tracker.ReportLiveEditors(report));
            // The report's first entry describes the tagged view by its buffer's content type and
            // its tag.
            Assert.StartsWith("view of a PowerShell buffer, tagged script", report.ToString());
            // A host can be built around an existing view or straight from a buffer; either way
            // the host's view keeps the given view or buffer.
            Assert.Same(view, ((WpfTextViewHost)factory.CreateTextViewHost(view)).TextView);
            Assert.Same(buffer, ((WpfTextViewHost)factory.CreateTextViewHost(buffer, null, true)).TextView.TextBuffer);
        }

        [Fact]
        public void MarginsKeyProcessorsAndMouseBindingsAreDescribed()
        {
            IWpfTextViewMarginFactoryExtension[] margins = Extensions<IWpfTextViewMarginFactoryExtension>();
            IKeyProcessorFactoryExtension[] keyProcessors = Extensions<IKeyProcessorFactoryExtension>();
            IMouseBindingFactoryExtension[] mouseBindings = Extensions<IMouseBindingFactoryExtension>();

            Assert.Equal(new[] { "PSE Mark Margin", "Wpf Line Number Margin", "Wpf Horizontal Scrollbar", "Wpf Vertical Scrollbar", "Spacer Margin" }, margins.Select(margin => margin.Name));
            Assert.Equal(new[] { MarginPlacement.Left, MarginPlacement.Left, MarginPlacement.Bottom, MarginPlacement.Right, MarginPlacement.Left }, margins.Select(margin => margin.MarginPlacement));
            // The mark margin asks to sit before the line number margin and the spacer margin asks
            // to sit after it, which are both Left margins.
            Assert.Equal(margins[1].Name, margins[0].Before);
            Assert.Equal(margins[1].Name, margins[4].After);
            Assert.Equal(new[] { typeof(PowerShellSE.MarkMarginFactory), typeof(WpfLineNumberMarginFactory), typeof(DefaultHorizontalScrollbarFactory), typeof(DefaultVerticalScrollbarFactory), typeof(SpacerMarginFactory) }, margins.Select(margin => margin.Instance.GetType()));
            // Entries 0 and 2 ask to come before DefaultKeyProcessor, entry 1 asks to come after
            // it, and entry 3 is DefaultKeyProcessor itself.
            Assert.Equal(new[] { "DefaultKeyProcessor", null, "DefaultKeyProcessor", null }, keyProcessors.Select(keyProcessor => keyProcessor.Before));
            Assert.Equal(new[] { null, "DefaultKeyProcessor", null, null }, keyProcessors.Select(keyProcessor => keyProcessor.After));
            Assert.Equal("DefaultKeyProcessor", keyProcessors[3].Name);
            Assert.Equal(new[] { typeof(PowerShellSE.EditorKeyProcessorProvider), typeof(IntellisensePostKeyProcessorFactory), typeof(IntellisensePreKeyProcessorFactory), typeof(DefaultKeyProcessorFactory) }, keyProcessors.Select(keyProcessor => keyProcessor.Instance.GetType()));
            Assert.Equal(new[] { typeof(PowerShellSE.EditorMouseBindingFactory), typeof(ClickMouseBindingFactory) }, mouseBindings.Select(binding => binding.Instance.GetType()));
            // The PowerShellSE key processor provider holds the same tooltip provider factory
            // instance that the host serves.
            Assert.Same(Service<Microsoft.VisualStudio.Text.Adornments.IToolTipProviderFactory>(), ((PowerShellSE.EditorKeyProcessorProvider)keyProcessors[0].Instance).ToolTipProviderFactory);
            Assert.Empty(Extensions<ILineTransformSourceFactoryExtension>());
        }

        [Fact]
        public void ScrollMapsAndTextSourcesHoldWhatTheyAreGiven()
        {
            IWpfTextView view = View("PowerShell");
            ITextSnapshot snapshot = view.TextBuffer.CurrentSnapshot;

            // The numbers 4, 0, 80 and 8 come back from the source as tab size, base indent, word
            // wrap width and maximum auto indent.
            FormattedTextSource source = Assert.IsType<FormattedTextSource>(Service<IFormattedTextSourceFactory>().Create(snapshot, 4, 0, 80, 8, null, null));

            Assert.Same(view, ((ScrollMap)Service<IScrollMapFactory>().Create(view)).TextView);
            Assert.Same(snapshot, source.TopTextSnapshot);
            // All four properties are compared as doubles in the order they were passed to Create.
            Assert.Equal(new double[] { 4, 0, 80, 8 }, new[] { source.TabSize, source.BaseIndent, source.WordWrapWidth, source.MaxAutoIndent });
        }
    }
}
