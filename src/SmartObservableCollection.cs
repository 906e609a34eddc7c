/*
 * Observable collection that can add ranges with a single reset notification and silence
 * notifications with a nesting counter. On disposal it optionally disposes its IDisposable items
 * before emptying itself without notifying. Range operations write to Items directly, skipping
 * per-item insert notifications, then announce the whole change at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Sage.PL.App.Interfaces
{
    public class SmartObservableCollection<T> : ObservableCollection<T>, IDisposable
    {
        #region ::: Properties :::
        public bool DisposeItems { get; set; } = true;
        #endregion

        #region ::: Ctor :::
        public SmartObservableCollection() : base() { }
        public SmartObservableCollection(List<T> list) : base(list) { }
        public SmartObservableCollection(IEnumerable<T> collection) : base(collection) { }
        #endregion

        #region ::: Methods :::
        public void AddRange(IEnumerable<T> source)
        {
            if (source != null)
            {
                // Adding through Items skips per-item events; an empty but non-null source still
                // fires the reset, and a null one fires nothing.
                foreach (var item in source)
                    Items.Add(item);

                FireResetNotification();
            }
        }

        public void Reset(IEnumerable<T> source = null)
        {
            if (source != null)
            { 
                // Clearing Items directly raises nothing, so the replacement produces only the
                // single reset from AddRange. A null source instead takes the ordinary Clear path
                // with its own notifications.
                Items.Clear(); 
                AddRange(source);
            }
            else
            {
                Clear();
            }
        }

        private void FireResetNotification()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Items"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
        #endregion

        #region ::: Notifications (en/dis)abling :::
        private int level;

        public bool SuppressNotifications
        {
            get { return level > 0; }
            set
            {
                // Suppression nests: true, true, false leaves the level at 1 and events still
                // suppressed, and false at level 0 is ignored.
                if (value)
                    ++level;
                else
                {
                    if (level > 0)
                        --level;
                }
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Suppressed events are dropped, not queued.
            if (!SuppressNotifications)
                base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (!SuppressNotifications)
                base.OnPropertyChanged(e);
        }
        #endregion

        #region IDisposable impl.
        public void Cleanup()
        {
            try
            {
                // Because suppression is a counted level, this adds to any suppression already in
                // force and the finally restores it; the clear below raises no notification.
                SuppressNotifications = true;

                if (DisposeItems)
                {
                    foreach (var item in Items)
                    {
                        if (item is IDisposable)
                            (item as IDisposable).Dispose();
                    }
                }

                Items.Clear();
            }
            finally
            {
                SuppressNotifications = false;
            }
        }

        #region IDisposable Support
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            // Only the first Dispose call runs Cleanup; later calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Cleanup();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }
}
