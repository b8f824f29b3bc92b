/*
 * Text buffers, the buffer tracker, projection buffers, buffer graphs and documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Annotation;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Text.Document;
using Microsoft.VisualStudio.Text.Projection;
using Microsoft.VisualStudio.Text.Projection.Implementation;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks text buffers and what is built on them. Documents are loaded from a file or wrap a
    /// buffer, and raise their created and disposed events. The buffer tracker counts and reports
    /// only buffers made while tracking is on, with an optional tag. Projection buffers join the
    /// text of their source spans, and a buffer graph starts from its top buffer.
    /// </summary>
    public class TextTests : HostTest
    {
        /// <summary>
        /// The whole text of a buffer, as a caller of the projection buffer factory hands it in.
        /// </summary>
        private sealed class WholeBuffer : ITrackingSpan
        {
            public WholeBuffer(ITextBuffer textBuffer)
            {
                TextBuffer = textBuffer;
            }

            public ITextBuffer TextBuffer { get; }

            /// <summary>
            /// Ignores tracking and spans the snapshot from 0 to its length, so each source
            /// contributes its whole text.
            /// </summary>
            public SnapshotSpan GetSpan(ITextSnapshot snapshot)
            {
                return new SnapshotSpan(snapshot, 0, snapshot.Length);
            }
        }

        [Fact]
        public void LoadedDocumentHoldsTheFileInATrackedBuffer()
        {
            ITextBufferDocumentFactory documents = Service<ITextBufferDocumentFactory>();
            IBufferTracker tracker = Service<IBufferTracker>();
            List<ITextBufferDocument> created = new List<ITextBufferDocument>();
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "Get-ChildItem .");
            documents.TextBufferDocumentCreated += (sender, e) => created.Add(e.TextBufferDocument);
            // Tracking is switched on before the document is loaded, so its buffer is counted.
            tracker.TrackBuffers = true;

            TextBufferDocument document = Assert.IsType<TextBufferDocument>(documents.CreateAndLoadTextBufferDocument(path, ContentType("PowerShell")));
            // The file is deleted once loading has returned, and the text asserted below is still
            // in the buffer.
            File.Delete(path);
            tracker.TagBuffer(document.TextBuffer, "profile");
            StringWriter report = new StringWriter();

            Assert.Equal(new ITextBufferDocument[] { document }, created);
            Assert.Equal(path, document.FilePath);
            Assert.Equal("Get-ChildItem .", document.TextBuffer.CurrentSnapshot.GetText());
            Assert.Same(ContentType("PowerShell"), document.TextBuffer.ContentType);
            Assert.Equal(1, tracker.ReportLiveBuffers(report));
            // "Get-ChildItem ." is 13 + 1 + 1 = 15 characters, and the tag given above ends the
            // line.
            Assert.Contains("PowerShell buffer of 15 characters, tagged profile", report.ToString());
        }

        [Fact]
        public void BuffersMadeWhileTrackingAreSeenThroughTheTracker()
        {
            ITextBufferFactory factory = Service<ITextBufferFactory>();
            IBufferTracker tracker = Service<IBufferTracker>();
            // Made before tracking is switched on, so it is left out of the report.
            ITextBuffer untracked = factory.CreateTextBuffer();
            tracker.TrackBuffers = true;

            ITextBuffer read = factory.CreateTextBuffer(new StringReader("one\ntwo"), null);
            // Both the "!" buffer and the projection are made while tracking, so with `read` the
            // tracker sees 3 buffers.
            IProjectionBuffer projection = Service<IProjectionBufferFactory>().CreateProjectionBuffer(null, new ITrackingSpan[] { new WholeBuffer(read), new WholeBuffer(Buffer("text", "!")) });
            tracker.TagBuffer(read, null);
            StringWriter report = new StringWriter();

            Assert.Same(Service<Microsoft.VisualStudio.Utilities.IContentTypeRegistry>().UnknownContentType, untracked.ContentType);
            Assert.Equal("one\ntwo", read.CurrentSnapshot.GetText());
            // The projection joins its two spans in order: "one\ntwo" followed by "!".
            Assert.Equal("one\ntwo!", projection.CurrentSnapshot.GetText());
            Assert.Equal(3, tracker.ReportLiveBuffers(report));
            // The read buffer was given no content type, so it reports as UNKNOWN. "one\ntwo" is 7
            // characters, and with a null tag the line ends right there.
            Assert.StartsWith("UNKNOWN buffer of 7 characters" + Environment.NewLine, report.ToString());
            Assert.Same(projection, ((BufferGraph)Service<IBufferGraphFactory>().CreateBufferGraph(projection)).TopBuffer);
        }

        [Fact]
        public void DocumentsAreWrappedAndDisposedWithoutModelsOrAnnotations()
        {
            ITextBufferDocumentFactory documents = Service<ITextBufferDocumentFactory>();
            ITextBuffer buffer = Buffer("PowerShell", "");
            List<ITextBufferDocument> disposed = new List<ITextBufferDocument>();
            documents.TextBufferDocumentDisposed += (sender, e) => disposed.Add(e.TextBufferDocument);

            TextBufferDocument document = Assert.IsType<TextBufferDocument>(documents.CreateTextBufferDocument(buffer, "new.ps1"));
            // Disposing raises TextBufferDocumentDisposed once, and the wrapped buffer is still
            // reachable afterwards.
            document.Dispose();

            Assert.Same(buffer, document.TextBuffer);
            Assert.Equal(new ITextBufferDocument[] { document }, disposed);
            Assert.Empty(Extensions<IContentSpecificTextDocumentModelFactoryExtension>());
            // Neither document models nor annotation sets are composed, so these services come
            // back null.
            Assert.Null(Service<ITextDocumentModelFactory>());
            Assert.Null(Service<IAnnotationSetFactory>());
        }
    }
}
