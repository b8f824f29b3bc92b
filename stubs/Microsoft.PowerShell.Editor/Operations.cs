/*
 * Stand-in for the editor platform's text operations: the find logic, text structure navigators and
 * the cache that keeps one per buffer, editor operations per view and undo managers per buffer.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio.ApplicationModel.Environments;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Editor.Implementation;
using Microsoft.VisualStudio.Text.Implementation;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.UI.Undo;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.Text.Operations
{
    public interface ITextStructureNavigator
    {
    }

    public delegate ITextStructureNavigator TextStructureNavigatorCacheFactory(ITextBuffer textBuffer, IEnvironment context);

    public interface ITextStructureNavigatorCacheExtension : IExtension
    {
        IEnumerable<string> ContentTypes { get; }

        TextStructureNavigatorCacheFactory Instance { get; }
    }

    public interface ITextStructureNavigatorFactory
    {
        ITextStructureNavigator CreateTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context);

        ITextStructureNavigator CreateTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context, IContentType contentType);
    }

    public interface IFindLogic
    {
        string SearchString { get; set; }

        bool MatchCase { get; set; }

        bool UseRegularExpression { get; set; }

        bool WholeWord { get; set; }

        bool SearchReverse { get; set; }

        ITextSnapshot TextSnapshotToSearch { get; set; }

        ITextStructureNavigator TextStructureNavigator { get; set; }

        SnapshotSpan? FindNext(int startIndex, bool wraparound);

        Collection<SnapshotSpan> FindAll();
    }

    public interface IEditorOperations
    {
    }

    public interface IEditorOperationsProvider
    {
        IEditorOperations GetEditorOperations(ITextView textView);
    }

    public interface ITextBufferUndoManager
    {
    }

    public interface ITextBufferUndoManagerProvider
    {
        ITextBufferUndoManager GetTextBufferUndoManager(ITextBuffer textBuffer);
    }
}

namespace Microsoft.VisualStudio.Text.Operations.Implementation
{
    public sealed class NaturalLanguageNavigator : TextBufferPart, ITextStructureNavigator
    {
        public NaturalLanguageNavigator(ITextBuffer textBuffer) : base(textBuffer)
        {
        }
    }

    public sealed class NaturalLanguageNavigatorCacheFactory
    {
        private readonly Dictionary<ITextBuffer, ITextStructureNavigator> _navigators = new Dictionary<ITextBuffer, ITextStructureNavigator>();

        public ITextStructureNavigator GetTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context)
        {
            return _navigators.GetOrCreate(textBuffer, buffer => new NaturalLanguageNavigator(buffer));
        }
    }

    /// <summary>
    /// Makes a buffer's navigator through the first navigator cache described for its content type.
    /// </summary>
    public sealed class TextStructureNavigationFactory : ITextStructureNavigatorFactory
    {
        private IContentTypeRegistry _contentTypeRegistry;
        private IEnumerable<ITextStructureNavigatorCacheExtension> _textStructureNavigatorProviders;

        public ITextStructureNavigator CreateTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context)
        {
            return CreateTextStructureNavigator(textBuffer, context, textBuffer.ContentType);
        }

        public ITextStructureNavigator CreateTextStructureNavigator(ITextBuffer textBuffer, IEnvironment context, IContentType contentType)
        {
            ITextStructureNavigatorCacheExtension provider = _textStructureNavigatorProviders.FirstOrDefault(extension => ContentTypeMatch.Fits(contentType, extension.ContentTypes));
            return provider == null ? null : provider.Instance(textBuffer, context);
        }
    }

    /// <summary>
    /// These operations only hold the navigator, undo manager and find logic they are given and do
    /// no editing, while the editor's operations move the caret, select and change text in the
    /// view.
    /// </summary>
    public sealed class EditorOperations : TextViewPart, IEditorOperations
    {
        public EditorOperations(ITextView textView, ITextStructureNavigator textStructureNavigator, ITextBufferUndoManager undoManager, IFindLogic findLogic) : base(textView)
        {
            TextStructureNavigator = textStructureNavigator;
            UndoManager = undoManager;
            FindLogic = findLogic;
        }

        public ITextStructureNavigator TextStructureNavigator { get; }

        public ITextBufferUndoManager UndoManager { get; }

        public IFindLogic FindLogic { get; }
    }

    public sealed class EditorOperationsProvider : IEditorOperationsProvider
    {
        private ITextStructureNavigatorFactory _textStructureNavigatorFactory;
        private IFindLogic _findLogic;
        private ITextBufferUndoManagerProvider _textBufferUndoManagerProvider;
        private readonly Dictionary<ITextView, IEditorOperations> _operations = new Dictionary<ITextView, IEditorOperations>();

        public IEditorOperations GetEditorOperations(ITextView textView)
        {
            return _operations.GetOrCreate(textView, view => new EditorOperations(view, _textStructureNavigatorFactory.CreateTextStructureNavigator(view.TextBuffer, null), _textBufferUndoManagerProvider.GetTextBufferUndoManager(view.TextBuffer), _findLogic));
        }
    }
}

namespace Microsoft.VisualStudio.Text.Find.Implementation
{
    /// <summary>
    /// Searches the whole text of TextSnapshotToSearch with a regular expression built from the
    /// search string and the options.
    /// </summary>
    public sealed class FindLogicImpl : IFindLogic
    {
        private ITextStructureNavigatorFactory _textStructureNavigatorFactory;

        public string SearchString { get; set; }

        public bool MatchCase { get; set; }

        public bool UseRegularExpression { get; set; }

        public bool WholeWord { get; set; }

        public bool SearchReverse { get; set; }

        public ITextSnapshot TextSnapshotToSearch { get; set; }

        public ITextStructureNavigator TextStructureNavigator { get; set; }

        /// <summary>
        /// The first match at or after startIndex, or, searching in reverse, the last one ending at or
        /// before it; with wraparound the search goes on from the other end of the text.
        /// </summary>
        public SnapshotSpan? FindNext(int startIndex, bool wraparound)
        {
            Regex regex = CreateRegex();
            string text = TextSnapshotToSearch.GetText();
            Match match = regex.Match(text, startIndex);
            if (!match.Success && wraparound)
            {
                match = regex.Match(text, SearchReverse ? text.Length : 0);
            }
            return match.Success ? new SnapshotSpan(TextSnapshotToSearch, match.Index, match.Length) : (SnapshotSpan?)null;
        }

        public Collection<SnapshotSpan> FindAll()
        {
            return new Collection<SnapshotSpan>(CreateRegex().Matches(TextSnapshotToSearch.GetText()).Select(match => new SnapshotSpan(TextSnapshotToSearch, match.Index, match.Length)).ToList());
        }

        private Regex CreateRegex()
        {
            string pattern = UseRegularExpression ? SearchString : Regex.Escape(SearchString);
            if (WholeWord)
            {
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            }
            return new Regex(pattern, (MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase) | (SearchReverse ? RegexOptions.RightToLeft : RegexOptions.None));
        }
    }
}

namespace Microsoft.VisualStudio.Logic.Text.BufferUndoManager.Implementation
{
    /// <summary>
    /// This manager only keeps the history it is handed and records nothing, while the editor's
    /// undo manager adds each change made to its buffer to that history.
    /// </summary>
    public sealed class TextBufferUndoManager : TextBufferPart, ITextBufferUndoManager
    {
        public TextBufferUndoManager(ITextBuffer textBuffer, UndoHistory textBufferUndoHistory) : base(textBuffer)
        {
            TextBufferUndoHistory = textBufferUndoHistory;
        }

        public UndoHistory TextBufferUndoHistory { get; }
    }

    public sealed class TextBufferUndoManagerProvider : ITextBufferUndoManagerProvider
    {
        private IUndoHistoryRegistry _undoHistoryRegistry;
        private readonly Dictionary<ITextBuffer, ITextBufferUndoManager> _undoManagers = new Dictionary<ITextBuffer, ITextBufferUndoManager>();

        public ITextBufferUndoManager GetTextBufferUndoManager(ITextBuffer textBuffer)
        {
            return _undoManagers.GetOrCreate(textBuffer, buffer => new TextBufferUndoManager(buffer, _undoHistoryRegistry.RegisterHistory(buffer)));
        }
    }
}
