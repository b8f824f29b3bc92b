/*
 * Presents the undo history registry through the production site. Registration, lookup, attach and
 * detach of histories per context object, size and depth limits, named properties and markers, and
 * linked transactions all forward to the site's instance. The adapter keeps no histories itself,
 * so every caller holding it shares the one registry the site yields.
 */
namespace Microsoft.VisualStudio.UI.Undo
{
    using System.Collections.Generic;

    using Microsoft.VisualStudio.AssetSystem.CompositionModel.Runtime;

    internal sealed class UndoHistoryRegistryProduction : IUndoHistoryRegistry, IProduction
    {
        private IProductionSite<IUndoHistoryRegistry> _site;

        public UndoHistoryRegistryProduction(IProductionSite<IUndoHistoryRegistry> _site)
        {
            this._site = _site;
        }

        public IProductionSite Site
        {
            get { return this._site; }
        }

        public IEnumerable<UndoHistory> Histories
        {
            get { return this._site.Instance.Histories; }
        }

        public UndoHistory GlobalHistory
        {
            get { return this._site.Instance.GlobalHistory; }
        }

        /// <summary>
        /// The single-argument overloads of RegisterHistory and AttachHistory leave the keep-alive
        /// choice to the instance's own overload.
        /// </summary>
        public UndoHistory RegisterHistory(object context)
        {
            return this._site.Instance.RegisterHistory(context);
        }

        public UndoHistory RegisterHistory(object context, bool keepAlive)
        {
            return this._site.Instance.RegisterHistory(context, keepAlive);
        }

        /// <summary>
        /// The two lookups differ only in shape here; what happens for a context with no history is
        /// decided by the instance.
        /// </summary>
        public UndoHistory GetHistory(object context)
        {
            return this._site.Instance.GetHistory(context);
        }

        /// <summary>
        /// The out parameter is filled by the instance's call and handed back as is.
        /// </summary>
        public bool TryGetHistory(object context, out UndoHistory history)
        {
            return this._site.Instance.TryGetHistory(context, out history);
        }
 
        public void AttachHistory(object context, UndoHistory history)
        {
            this._site.Instance.AttachHistory(context, history);
        }

        public void AttachHistory(object context, UndoHistory history, bool keepAlive)
        {
            this._site.Instance.AttachHistory(context, history, keepAlive);
        }

        /// <summary>
        /// DetachHistory works by context, while RemoveHistory below works by history object; both
        /// go straight to the instance.
        /// </summary>
        public void DetachHistory(object context)
        {
            this._site.Instance.DetachHistory(context);
        }

        public void RemoveHistory(UndoHistory history)
        {
            this._site.Instance.RemoveHistory(history);
        }

        public long GetTotalHistorySize()
        {
            return this._site.Instance.GetTotalHistorySize();
        }

        /// <summary>
        /// Depth and size limits pass through without range checks, so zero or negative values
        /// reach the instance as given.
        /// </summary>
        public void LimitHistoryDepth(int depth)
        {
            this._site.Instance.LimitHistoryDepth(depth);
        }
 
        public void LimitHistorySize(long size)
        {
            this._site.Instance.LimitHistorySize(size);
        }

        public void LimitTotalHistorySize(long size)
        {
            this._site.Instance.LimitTotalHistorySize(size);
        }

        public IEnumerable<UndoProperty> UndoProperties
        {
            get { return this._site.Instance.UndoProperties; }
        }

        public UndoProperty GetUndoProperty(string name)
        {
            return this._site.Instance.GetUndoProperty(name);
        }

        public IEnumerable<UndoTransactionMarker> UndoTransactionMarkers
        {
            get { return this._site.Instance.UndoTransactionMarkers; }
        }

        public UndoTransactionMarker GetUndoTransactionMarker(string name)
        {
            return this._site.Instance.GetUndoTransactionMarker(name);
        }

        /// <summary>
        /// The transaction comes from the instance, and HasOpenLinkedUndoTransaction below reads
        /// the same instance, so both reflect one registry.
        /// </summary>
        public LinkedUndoTransaction CreateLinkedUndoTransaction(string description)
        {
            return this._site.Instance.CreateLinkedUndoTransaction(description);
        }

        public bool HasOpenLinkedUndoTransaction
        {
            get { return this._site.Instance.HasOpenLinkedUndoTransaction; }
        }
    }
}
