/*
 * Observable collection that relays every item's PropertyChanged to its own PropertyChanged
 * subscribers, with one subscription per stored occurrence of an item. The sealed overrides attach
 * the handler on insert, detach it on remove and clear, and swap it on replace. Every mutation
 * path, including the range helpers, goes through them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace Sage.PL.App.Interfaces
{
    public class ObservableItemCollection<TItem> : ObservableCollection<TItem>, IRangeCollection<TItem>
        where TItem : INotifyPropertyChanged
    {
        public ObservableItemCollection()
        {
        }

        public ObservableItemCollection(IEnumerable<TItem> collection)
        {
            this.AddRange(collection);
        }

        /// <summary>
        /// Returns a read-only copy; later changes to the collection do not appear in it.
        /// </summary>
        public IReadOnlyList<TItem> Freeze()
        {
            return this.ToList().AsReadOnly();
        }

        #region ObservableCollection overrides

        protected sealed override void ClearItems()
        {
            // Handlers are detached from a snapshot of every item before the base empties the
            // list.
            this.Items.ToList().ForEach(this.RemoveHandler);
            base.ClearItems();
        }

        protected sealed override void RemoveItem(int index)
        {
            this.RemoveHandler(this.Items[index]);
            base.RemoveItem(index);
        }

        protected sealed override void InsertItem(int index, TItem item)
        {
            base.InsertItem(index, item);
            this.AddHandler(item);
        }

        /// <summary>
        /// Setting the same item again detaches and then reattaches it, leaving one subscription.
        /// </summary>
        protected sealed override void SetItem(int index, TItem item)
        {
            this.RemoveHandler(this.Items[index]);
            base.SetItem(index, item);
            this.AddHandler(item);
        }

        protected sealed override void MoveItem(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
        }

        protected virtual void AddHandler(TItem item)
        {
            // An item added twice gets two subscriptions, and its changes are relayed twice until
            // one copy is removed.
            item.PropertyChanged += Item_PropertyChanged;
        }

        protected virtual void RemoveHandler(TItem item)
        {
            item.PropertyChanged -= Item_PropertyChanged;
        }

        #endregion

        #region INotify handling

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender passed on is the item itself, not the collection.
            this.propertyChanged?.Invoke(sender, e);
        }

        protected sealed override event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this.propertyChanged += value;
            }
            remove
            {
                this.propertyChanged -= value;
            }
        }

        PropertyChangedEventHandler propertyChanged;

        #endregion

        #region IRangeCollection implementation

        public void AddRange(IEnumerable<TItem> collection)
        {
            foreach (TItem item in collection)
            {
                this.Add(item);
            }
        }

        public void RemoveRange(IEnumerable<TItem> collection)
        {
            foreach (TItem item in collection)
            {
                // Remove drops only the first equal occurrence and ignores items that are not
                // present.
                this.Remove(item);
            }
        }

        public void ReplaceRange(IEnumerable<TItem> collection)
        {
            // Raises a reset followed by one add notification per item.
            this.Clear();
            this.AddRange(collection);
        }

        #endregion
    }
}
