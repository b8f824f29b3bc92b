/*
 * Stand-in for the editor platform's undo system: the undo history registry that the undo connector
 * holds, with histories by context object, a global history, limits and linked transactions. Undo
 * properties and transaction markers come only from their descriptions, and none are described.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.AssetSystem;
using Microsoft.VisualStudio.Utilities;

namespace Microsoft.VisualStudio.UI.Undo
{
    public class UndoHistory
    {
        /// <summary>
        /// What the history's transactions take up, counted by whoever adds them.
        /// </summary>
        public long Size { get; set; }
    }

    public class UndoProperty
    {
        public UndoProperty(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public class UndoTransactionMarker
    {
        public UndoTransactionMarker(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Open from its creation until it is completed or disposed.
    /// </summary>
    public class LinkedUndoTransaction : IDisposable
    {
        public LinkedUndoTransaction(string description)
        {
            Description = description;
            IsOpen = true;
        }

        public string Description { get; }

        public bool IsOpen { get; private set; }

        public void Complete()
        {
            IsOpen = false;
        }

        public void Dispose()
        {
            Complete();
        }
    }

    public interface IUndoPropertyValue
    {
    }

    public interface IUndoPropertyDataExtension : IExtension
    {
        IEnumerable<IUndoPropertyValue> UndoProperties { get; }
    }

    public interface IUndoTransactionMarkerDataExtension : IExtension
    {
        IEnumerable<string> UndoTransactionMarkerNames { get; }
    }

    public interface IUndoHistoryRegistry
    {
        IEnumerable<UndoHistory> Histories { get; }

        UndoHistory GlobalHistory { get; }

        UndoHistory RegisterHistory(object context);

        UndoHistory RegisterHistory(object context, bool keepAlive);

        UndoHistory GetHistory(object context);

        bool TryGetHistory(object context, out UndoHistory history);

        void AttachHistory(object context, UndoHistory history);

        void AttachHistory(object context, UndoHistory history, bool keepAlive);

        void DetachHistory(object context);

        void RemoveHistory(UndoHistory history);

        long GetTotalHistorySize();

        void LimitHistoryDepth(int depth);

        void LimitHistorySize(long size);

        void LimitTotalHistorySize(long size);

        IEnumerable<UndoProperty> UndoProperties { get; }

        UndoProperty GetUndoProperty(string name);

        IEnumerable<UndoTransactionMarker> UndoTransactionMarkers { get; }

        UndoTransactionMarker GetUndoTransactionMarker(string name);

        LinkedUndoTransaction CreateLinkedUndoTransaction(string description);

        bool HasOpenLinkedUndoTransaction { get; }
    }
}

namespace Microsoft.VisualStudio.UI.Undo.Implementation
{
    public sealed class UndoHistoryRegistry : IUndoHistoryRegistry
    {
        private readonly Dictionary<object, UndoHistory> _histories = new Dictionary<object, UndoHistory>();
        private readonly Dictionary<string, UndoProperty> _undoProperties = new Dictionary<string, UndoProperty>();
        private readonly Dictionary<string, UndoTransactionMarker> _undoTransactionMarkers = new Dictionary<string, UndoTransactionMarker>();
        private readonly List<LinkedUndoTransaction> _linkedUndoTransactions = new List<LinkedUndoTransaction>();

        public UndoHistory GlobalHistory { get; } = new UndoHistory();

        public IEnumerable<UndoHistory> Histories { get { return _histories.Values.Distinct().ToList(); } }

        public int HistoryDepthLimit { get; private set; }

        public long HistorySizeLimit { get; private set; }

        public long TotalHistorySizeLimit { get; private set; }

        public IEnumerable<UndoProperty> UndoProperties { get { return _undoProperties.Values; } }

        public IEnumerable<UndoTransactionMarker> UndoTransactionMarkers { get { return _undoTransactionMarkers.Values; } }

        public bool HasOpenLinkedUndoTransaction { get { return _linkedUndoTransactions.Any(transaction => transaction.IsOpen); } }

        /// <summary>
        /// Gives the context's history, made and registered on first call.
        /// </summary>
        public UndoHistory RegisterHistory(object context)
        {
            return RegisterHistory(context, true);
        }

        /// <summary>
        /// The keepAlive argument is ignored in this stub, so the dictionary holds every context
        /// strongly until it is detached or its history is removed; the platform's registry keeps a
        /// context alive only when keepAlive is true.
        /// </summary>
        public UndoHistory RegisterHistory(object context, bool keepAlive)
        {
            return _histories.GetOrCreate(context, key => new UndoHistory());
        }

        public UndoHistory GetHistory(object context)
        {
            return _histories[context];
        }

        public bool TryGetHistory(object context, out UndoHistory history)
        {
            return _histories.TryGetValue(context, out history);
        }

        public void AttachHistory(object context, UndoHistory history)
        {
            AttachHistory(context, history, true);
        }

        public void AttachHistory(object context, UndoHistory history, bool keepAlive)
        {
            _histories[context] = history;
        }

        public void DetachHistory(object context)
        {
            _histories.Remove(context);
        }

        public void RemoveHistory(UndoHistory history)
        {
            foreach (object context in _histories.Where(entry => entry.Value == history).Select(entry => entry.Key).ToList())
            {
                _histories.Remove(context);
            }
        }

        public long GetTotalHistorySize()
        {
            return Histories.Sum(history => history.Size);
        }

        public void LimitHistoryDepth(int depth)
        {
            HistoryDepthLimit = depth;
        }

        public void LimitHistorySize(long size)
        {
            HistorySizeLimit = size;
        }

        public void LimitTotalHistorySize(long size)
        {
            TotalHistorySizeLimit = size;
        }

        public UndoProperty GetUndoProperty(string name)
        {
            return _undoProperties[name];
        }

        public UndoTransactionMarker GetUndoTransactionMarker(string name)
        {
            return _undoTransactionMarkers[name];
        }

        public LinkedUndoTransaction CreateLinkedUndoTransaction(string description)
        {
            LinkedUndoTransaction transaction = new LinkedUndoTransaction(description);
            _linkedUndoTransactions.Add(transaction);
            return transaction;
        }
    }

    /// <summary>
    /// The undo part: it holds the one undo history registry.
    /// </summary>
    public sealed class Connector
    {
        public UndoHistoryRegistry UndoHistoryRegistryProduction { get; } = new UndoHistoryRegistry();
    }
}
