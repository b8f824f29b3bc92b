/*
 * Find logic, text structure navigators, editor operations, buffer undo managers and the undo
 * history registry.
 */
using System.Linq;
using Microsoft.VisualStudio.Logic.Text.BufferUndoManager.Implementation;
using Microsoft.VisualStudio.Text;
using Microsoft.VisualStudio.Text.Editor;
using Microsoft.VisualStudio.Text.Operations;
using Microsoft.VisualStudio.Text.Operations.Implementation;
using Microsoft.VisualStudio.UI.Undo;
using Xunit;

namespace Bindings.Tests
{
    /// <summary>
    /// Checks the text operations the composition supplies. Find logic is tested for matching
    /// options, for wrapping and for reverse order. Navigators come from the natural language
    /// cache, and editor operations and undo managers are each cached per view or buffer. The undo
    /// history registry keeps histories by context and linked transactions. The find tests all
    /// share one sample line whose match positions are traced in their comments.
    /// </summary>
    public class OperationsTests : HostTest
    {
        /// <summary>
        /// Sets all five search options on every call, so a shared IFindLogic carries nothing over
        /// between calls. Returns only the start offsets of the matches.
        /// </summary>
        private int[] FindAll(string searchString, bool matchCase, bool wholeWord, bool regularExpression, bool reverse)
        {
            IFindLogic find = Service<IFindLogic>();
            // In "Item items $item Get-Item" the four spellings of "item" start at 0, 5, 12 and
            // 21.
            find.TextSnapshotToSearch = Buffer("PowerShell", "Item items $item Get-Item").CurrentSnapshot;
            find.SearchString = searchString;
            find.MatchCase = matchCase;
            find.WholeWord = wholeWord;
            find.UseRegularExpression = regularExpression;
            find.SearchReverse = reverse;
            return find.FindAll().Select(span => span.Start).ToArray();
        }

        [Fact]
        public void FindLogicFindsEveryMatchWithItsOptions()
        {
            Assert.Equal(new[] { 0, 5, 12, 21 }, FindAll("item", false, false, false, false));
            // With case matched, only the capitalised "Item" at 0 and 21 is found.
            Assert.Equal(new[] { 0, 21 }, FindAll("Item", true, false, false, false));
            // Whole word drops 5, where "items" continues with s. Offset 12 stays because "$" and
            // offset 21 because "-" are not word characters. Reverse lists the matches from last
            // to first.
            Assert.Equal(new[] { 21, 12, 0 }, FindAll("item", false, true, false, true));
            // The pattern needs a lowercase i, word characters, then s, which only "items" at 5
            // gives.
            Assert.Equal(new[] { 5 }, FindAll(@"i\w+s", true, false, true, false));
            // Without regular expressions the dot is literal, and the text holds no "i.e".
            Assert.Empty(FindAll("i.e", false, false, false, false));
        }

        [Fact]
        public void FindNextGoesOnFromTheStartAndWrapsAround()
        {
            IFindLogic find = Service<IFindLogic>();
            ITextSnapshot snapshot = Buffer("PowerShell", "ab ab").CurrentSnapshot;
            find.TextSnapshotToSearch = snapshot;
            find.SearchString = "ab";

            // In "ab ab" the matches start at 0 and 3. Searching forward from 1 skips the match at
            // 0 and returns the one at 3.
            SnapshotSpan next = find.FindNext(1, false).Value;
            Assert.Equal(3, next.Start);
            Assert.Same(snapshot, next.Snapshot);
            Assert.Equal("ab", next.GetText());
            // No match starts at or after 4, so without wrapping the result is null, and with
            // wrapping it comes back round to 0.
            Assert.Null(find.FindNext(4, false));
            Assert.Equal(0, find.FindNext(4, true).Value.Start);
            // SearchReverse stays set for all the calls below.
            find.SearchReverse = true;
            // Searching back from 4 passes over the match at 3, which runs to 5, and returns the
            // one at 0.
            Assert.Equal(0, find.FindNext(4, false).Value.Start);
            // Back from 1, the match at 0, which runs to 2, is not returned, so only wrapping
            // finds the one at 3.
            Assert.Null(find.FindNext(1, false));
            Assert.Equal(3, find.FindNext(1, true).Value.Start);
        }

        [Fact]
        public void NavigatorsComeFromTheNaturalLanguageCacheOnePerBuffer()
        {
            ITextStructureNavigatorCacheExtension cache = Assert.Single(Extensions<ITextStructureNavigatorCacheExtension>());
            ITextStructureNavigatorFactory factory = Service<ITextStructureNavigatorFactory>();
            ITextBuffer buffer = Buffer("PowerShell", "dir");

            ITextStructureNavigator navigator = factory.CreateTextStructureNavigator(buffer, null);

            // The single cache is registered for "text". The helper gives PowerShell "text" as its
            // base, which is how the buffer below gets a navigator.
            Assert.Equal(new[] { "text" }, cache.ContentTypes);
            Assert.IsType<NaturalLanguageNavigatorCacheFactory>(cache.Instance.Target);
            Assert.Same(buffer, Assert.IsType<NaturalLanguageNavigator>(navigator).TextBuffer);
            // A second request for the same buffer returns the same navigator.
            Assert.Same(navigator, factory.CreateTextStructureNavigator(buffer, null));
            // Naming the registry's unknown content type explicitly yields no navigator.
            Assert.Null(factory.CreateTextStructureNavigator(buffer, null, Service<Microsoft.VisualStudio.Utilities.IContentTypeRegistry>().UnknownContentType));
        }

        [Fact]
        public void EditorOperationsHoldWhatTheViewBufferIsGiven()
        {
            IWpfTextView view = View("PowerShell");

            EditorOperations operations = Assert.IsType<EditorOperations>(Service<IEditorOperationsProvider>().GetEditorOperations(view));

            Assert.Same(operations, Service<IEditorOperationsProvider>().GetEditorOperations(view));
            Assert.Same(view, operations.TextView);
            // The operations hold the same cached navigator and undo manager that the factory and
            // provider return for the view's buffer.
            Assert.Same(Service<ITextStructureNavigatorFactory>().CreateTextStructureNavigator(view.TextBuffer, null), operations.TextStructureNavigator);
            Assert.Same(Service<ITextBufferUndoManagerProvider>().GetTextBufferUndoManager(view.TextBuffer), operations.UndoManager);
        }

        [Fact]
        public void UndoManagersUseTheHistoryTheRegistryKeepsForTheirBuffer()
        {
            IUndoHistoryRegistry registry = Service<IUndoHistoryRegistry>();
            ITextBuffer buffer = Buffer("PowerShell", "dir");

            TextBufferUndoManager manager = Assert.IsType<TextBufferUndoManager>(Service<ITextBufferUndoManagerProvider>().GetTextBufferUndoManager(buffer));

            Assert.Same(buffer, manager.TextBuffer);
            // The manager's history is the one the registry holds for the buffer.
            Assert.Same(manager.TextBufferUndoHistory, registry.GetHistory(buffer));
            Assert.Same(manager, Service<ITextBufferUndoManagerProvider>().GetTextBufferUndoManager(buffer));
            Assert.Empty(Extensions<IUndoPropertyDataExtension>());
            Assert.Empty(Extensions<IUndoTransactionMarkerDataExtension>());
        }

        [Fact]
        public void RegistryKeepsHistoriesByContext()
        {
            IUndoHistoryRegistry registry = Service<IUndoHistoryRegistry>();
            UndoHistory history = registry.RegisterHistory("first");
            // Two histories under different contexts, with sizes 3 and 4 set below.
            UndoHistory other = registry.RegisterHistory("second", false);
            UndoHistory found;
            history.Size = 3;
            other.Size = 4;

            registry.AttachHistory("alias", history);
            // Registering an attached context returns the history already attached rather than a
            // new one.
            Assert.Same(history, registry.RegisterHistory("alias"));
            // The alias does not add a third entry, so Histories lists each history once.
            Assert.Equal(new[] { history, other }, registry.Histories);
            // The total is the sum of the sizes, 3 + 4 = 7.
            Assert.Equal(7, registry.GetTotalHistorySize());
            registry.DetachHistory("second");
            registry.RemoveHistory(history);
            // Removing the history also drops its alias context.
            Assert.False(registry.TryGetHistory("alias", out found));
            // Histories is empty, so detaching "second", its only context, also took `other` out
            // of the registry.
            Assert.Empty(registry.Histories);
            // The global history remains even when no registered histories are left.
            Assert.NotNull(registry.GlobalHistory);
            Assert.Empty(registry.UndoProperties);
            Assert.Empty(registry.UndoTransactionMarkers);
        }

        [Fact]
        public void LinkedTransactionsAreOpenUntilCompleted()
        {
            IUndoHistoryRegistry registry = Service<IUndoHistoryRegistry>();

            LinkedUndoTransaction transaction = registry.CreateLinkedUndoTransaction("rename");

            Assert.Equal("rename", transaction.Description);
            // The transaction counts as open from creation until Complete is called.
            Assert.True(registry.HasOpenLinkedUndoTransaction);
            transaction.Complete();
            Assert.False(registry.HasOpenLinkedUndoTransaction);
        }
    }
}
