/*
 * Runs actions against a Lazy value only if it has already been created, so disposing it or
 * removing handlers never starts creation just to tear it down.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Sage.PL.App.Interfaces
{
    public static class LazyExtensions
    {
        public static Boolean TryInvoke<T>(this Lazy<T> lazyInstance, Action<T> tryInvoke)
        {
            if (tryInvoke == null)
            {
                throw new ArgumentNullException("tryInvoke");
            }

            // A null Lazy and a not-yet-created value both return false without running the
            // action. Value is read only after this check, so reading it never starts creation.
            if (true != lazyInstance?.IsValueCreated)
            {
                return false;
            }

            tryInvoke(lazyInstance.Value);

            return true;
        }

        public static Boolean TryDispose<T>(this Lazy<T> lazyInstance) where T : IDisposable
        {
            return lazyInstance.TryInvoke((disposable) =>
            {
                disposable.Dispose();
            });
        }

        public static Boolean TryRemoveHandler<T>(this Lazy<T> lazyInstance, PropertyChangedEventHandler handler) where T : INotifyPropertyChanged
        {
            // The handler is checked before the Lazy, so a null handler throws even when there is
            // nothing to remove.
            if (null == handler) {
                throw new ArgumentNullException("handler");
            }

            return lazyInstance.TryInvoke((changed) => { changed.PropertyChanged -= handler; });
        }

        public static Boolean TryRemoveHandler<T>(this Lazy<T> lazyInstance, NotifyCollectionChangedEventHandler handler) where T : INotifyCollectionChanged
        {
            if (null == handler) {
                throw new ArgumentNullException("handler");
            }

            return lazyInstance.TryInvoke((changed) => { changed.CollectionChanged -= handler; });
        }
    }
}
