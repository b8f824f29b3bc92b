/*
 * Stand-in for the editor platform's text model: buffers with their snapshots and spans, the buffer
 * factory that also tracks buffers and builds projection buffers, buffer graphs and text buffer
 * documents, and the contracts of annotation sets and document models. A buffer holds one fixed
 * text, so each buffer has one snapshot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Text.Projection;
using Microsoft.VisualStudio.Text.Projection.Implementation;
using Microsoft.VisualStudio.Utilities;
using Microsoft.VisualStudio.Utilities.Implementation;

namespace Microsoft.VisualStudio.Text
{
    public interface ITextBuffer
    {
        IContentType ContentType { get; }

        ITextSnapshot CurrentSnapshot { get; }
    }

    public interface ITextSnapshot
    {
        int Length { get; }

        string GetText();
    }

    public struct SnapshotSpan
    {
        public SnapshotSpan(ITextSnapshot snapshot, int start, int length)
        {
            Snapshot = snapshot;
            Start = start;
            Length = length;
        }

        public ITextSnapshot Snapshot { get; }

        public int Start { get; }

        public int Length { get; }

        public string GetText()
        {
            return Snapshot.GetText().Substring(Start, Length);
        }
    }

    public interface ITrackingSpan
    {
        ITextBuffer TextBuffer { get; }

        SnapshotSpan GetSpan(ITextSnapshot snapshot);
    }

    public interface ITextBufferFactory
    {
        ITextBuffer CreateTextBuffer();

        ITextBuffer CreateTextBuffer(string text, IContentType contentType);

        ITextBuffer CreateTextBuffer(TextReader reader, IContentType contentType);
    }

    public interface IBufferTracker
    {
        bool TrackBuffers { get; set; }

        bool TrackSnapshots { get; set; }

        void TagBuffer(ITextBuffer buffer, string tag);

        int ReportLiveBuffers(TextWriter writer);
    }

    public interface ITextBufferDocument
    {
    }

    public class TextBufferDocumentEventArgs : EventArgs
    {
        public TextBufferDocumentEventArgs(ITextBufferDocument textBufferDocument)
        {
            TextBufferDocument = textBufferDocument;
        }

        public ITextBufferDocument TextBufferDocument { get; }
    }

    public interface ITextBufferDocumentFactory
    {
        ITextBufferDocument CreateAndLoadTextBufferDocument(string filePath, IContentType contentType);

        ITextBufferDocument CreateTextBufferDocument(ITextBuffer textBuffer, string filePath);

        event EventHandler<TextBufferDocumentEventArgs> TextBufferDocumentCreated;

        event EventHandler<TextBufferDocumentEventArgs> TextBufferDocumentDisposed;
    }
}

namespace Microsoft.VisualStudio.Text.Implementation
{
    /// <summary>
    /// Base of the parts that are made for one buffer and hold it.
    /// </summary>
    public abstract class TextBufferPart
    {
        protected TextBufferPart(ITextBuffer textBuffer)
        {
            TextBuffer = textBuffer;
        }

        public ITextBuffer TextBuffer { get; }
    }

    /// <summary>
    /// The text is fixed when the buffer is built and the buffer has no way to change it, so it
    /// keeps one snapshot for good, unlike the editor's buffers, which take edits and give a new
    /// snapshot for each one.
    /// </summary>
    public class TextBuffer : ITextBuffer
    {
        public TextBuffer(IContentType contentType, string text)
        {
            ContentType = contentType;
            CurrentSnapshot = new TextSnapshot(this, text);
        }

        public IContentType ContentType { get; }

        public ITextSnapshot CurrentSnapshot { get; }
    }

    public sealed class TextSnapshot : ITextSnapshot
    {
        private readonly string _text;

        public TextSnapshot(ITextBuffer textBuffer, string text)
        {
            TextBuffer = textBuffer;
            _text = text;
        }

        public ITextBuffer TextBuffer { get; }

        public int Length { get { return _text.Length; } }

        public string GetText()
        {
            return _text;
        }
    }

    /// <summary>
    /// One part behind the text buffer factory, the buffer tracker and the projection buffer factory,
    /// so the buffers that any of them makes are tracked alike.
    /// </summary>
    public sealed class BufferFactory : ITextBufferFactory, IBufferTracker, IProjectionBufferFactory
    {
        private IContentTypeRegistry ContentTypeRegistry;
        private readonly LiveObjectTracker<ITextBuffer> _tracker = new LiveObjectTracker<ITextBuffer>(buffer => string.Format("{0} buffer of {1} characters", buffer.ContentType.TypeName, buffer.CurrentSnapshot.Length));

        public bool TrackBuffers { get { return _tracker.Tracking; } set { _tracker.Tracking = value; } }

        public bool TrackSnapshots { get; set; }

        public ITextBuffer CreateTextBuffer()
        {
            return CreateTextBuffer(string.Empty, null);
        }

        public ITextBuffer CreateTextBuffer(string text, IContentType contentType)
        {
            return _tracker.Made(new TextBuffer(contentType ?? ContentTypeRegistry.UnknownContentType, text));
        }

        public ITextBuffer CreateTextBuffer(TextReader reader, IContentType contentType)
        {
            return CreateTextBuffer(reader.ReadToEnd(), contentType);
        }

        public IProjectionBuffer CreateProjectionBuffer(IProjectionEditResolver projectionEditResolver, IContentType contentType, IList<ITrackingSpan> sourceSpans)
        {
            return _tracker.Made(new ProjectionBuffer(contentType ?? ContentTypeRegistry.UnknownContentType, projectionEditResolver, sourceSpans));
        }

        public IProjectionBuffer CreateProjectionBuffer(IProjectionEditResolver projectionEditResolver, IList<ITrackingSpan> sourceSpans)
        {
            return CreateProjectionBuffer(projectionEditResolver, null, sourceSpans);
        }

        public void TagBuffer(ITextBuffer buffer, string tag)
        {
            _tracker.Tag(buffer, tag);
        }

        /// <summary>
        /// Writes a line for each buffer made while tracking was on and returns their count.
        /// </summary>
        public int ReportLiveBuffers(TextWriter writer)
        {
            return _tracker.Report(writer);
        }
    }

    public sealed class TextBufferDocumentFactory : ITextBufferDocumentFactory
    {
        private ITextBufferFactory _bufferFactory;

        public event EventHandler<TextBufferDocumentEventArgs> TextBufferDocumentCreated;

        public event EventHandler<TextBufferDocumentEventArgs> TextBufferDocumentDisposed;

        public ITextBufferDocument CreateAndLoadTextBufferDocument(string filePath, IContentType contentType)
        {
            using (StreamReader reader = File.OpenText(filePath))
            {
                return CreateTextBufferDocument(_bufferFactory.CreateTextBuffer(reader, contentType), filePath);
            }
        }

        public ITextBufferDocument CreateTextBufferDocument(ITextBuffer textBuffer, string filePath)
        {
            TextBufferDocument document = new TextBufferDocument(this, textBuffer, filePath);
            TextBufferDocumentCreated?.Invoke(this, new TextBufferDocumentEventArgs(document));
            return document;
        }

        internal void OnDisposed(ITextBufferDocument document)
        {
            TextBufferDocumentDisposed?.Invoke(this, new TextBufferDocumentEventArgs(document));
        }
    }

    /// <summary>
    /// This document only holds its buffer and path: it cannot save or reload the file, and
    /// disposing it just raises the factory's disposed event.
    /// </summary>
    public sealed class TextBufferDocument : ITextBufferDocument, IDisposable
    {
        private readonly TextBufferDocumentFactory _factory;

        public TextBufferDocument(TextBufferDocumentFactory factory, ITextBuffer textBuffer, string filePath)
        {
            _factory = factory;
            TextBuffer = textBuffer;
            FilePath = filePath;
        }

        public ITextBuffer TextBuffer { get; }

        public string FilePath { get; }

        public void Dispose()
        {
            _factory.OnDisposed(this);
        }
    }
}

namespace Microsoft.VisualStudio.Text.Projection
{
    public interface IProjectionEditResolver
    {
    }

    public interface IProjectionBuffer : ITextBuffer
    {
    }

    public interface IProjectionBufferFactory
    {
        IProjectionBuffer CreateProjectionBuffer(IProjectionEditResolver projectionEditResolver, IContentType contentType, IList<ITrackingSpan> sourceSpans);

        IProjectionBuffer CreateProjectionBuffer(IProjectionEditResolver projectionEditResolver, IList<ITrackingSpan> sourceSpans);
    }

    public interface IBufferGraph
    {
    }

    public interface IBufferGraphFactory
    {
        IBufferGraph CreateBufferGraph(ITextBuffer textBuffer);
    }
}

namespace Microsoft.VisualStudio.Text.Projection.Implementation
{
    /// <summary>
    /// A buffer whose text is that of its source spans, joined in order.
    /// </summary>
    public sealed class ProjectionBuffer : TextBuffer, IProjectionBuffer
    {
        /// <summary>
        /// The source text is copied once, here, so the buffer does not follow its sources
        /// afterwards, while the editor's projection buffer stays linked to its source spans and
        /// maps edits through to them.
        /// </summary>
        public ProjectionBuffer(IContentType contentType, IProjectionEditResolver projectionEditResolver, IList<ITrackingSpan> sourceSpans)
            : base(contentType, string.Concat(sourceSpans.Select(span => span.GetSpan(span.TextBuffer.CurrentSnapshot).GetText())))
        {
            ProjectionEditResolver = projectionEditResolver;
            SourceSpans = sourceSpans;
        }

        public IProjectionEditResolver ProjectionEditResolver { get; }

        public IList<ITrackingSpan> SourceSpans { get; }
    }

    /// <summary>
    /// This graph only keeps its top buffer and maps nothing, while the editor's buffer graph maps
    /// points and spans between the buffers it spans.
    /// </summary>
    public sealed class BufferGraph : IBufferGraph
    {
        public BufferGraph(ITextBuffer topBuffer)
        {
            TopBuffer = topBuffer;
        }

        public ITextBuffer TopBuffer { get; }
    }

    public sealed class BufferGraphFactory : IBufferGraphFactory
    {
        public IBufferGraph CreateBufferGraph(ITextBuffer textBuffer)
        {
            return new BufferGraph(textBuffer);
        }
    }
}

namespace Microsoft.VisualStudio.Text.Document
{
    public interface ITextDocumentModel
    {
    }

    public interface ITextDocumentModelFactory
    {
        ITextDocumentModel CreateTextDocumentModel(ITextBuffer textBuffer, IEnvironment context);
    }

    public delegate ITextDocumentModel ContentSpecificTextDocumentModelFactory(ITextBuffer textBuffer, IEnvironment context);

    public interface IContentSpecificTextDocumentModelFactoryExtension : IExtension
    {
        IEnumerable<string> ContentTypes { get; }

        ContentSpecificTextDocumentModelFactory Instance { get; }
    }
}

namespace Microsoft.VisualStudio.Text.Annotation
{
    public interface IAnnotationSet<T> where T : class
    {
    }

    public interface IManualAnnotationSet<T> : IAnnotationSet<T> where T : class
    {
    }

    public interface IAnnotationSetFactory
    {
        IAnnotationSet<T> CreateAnnotationSet<T>(ITextBuffer buffer) where T : class;

        IManualAnnotationSet<T> CreateManualAnnotationSet<T>(ITextBuffer buffer) where T : class;
    }
}
