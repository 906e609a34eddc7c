/*
 * Contract for a disposable helper that subscribes handlers to table change notifications and
 * publishes changes. Through UnSubscribe or Dispose it releases the subscriptions it made, and
 * Subscription exposes the underlying service.
 */
using System;
using System.Collections.Generic;

namespace Sage.PL.App.Interfaces.BasUpdate
{
    public interface IBasUpdateHelper : IDisposable 
    {
        void Subscribe(Action<BasUpdateInfoEx> action, string table);
        void Subscribe(Action<BasUpdateInfoEx> action, string table, OperationType change);
        void Subscribe(Action<BasUpdateInfoEx> action, string table, Predicate<BasUpdateInfoEx> filter);
        void UnSubscribe();


        void Publish(BasUpdateInfoEx info);
        void Publish(BasUpdateInfo info, BasUpdateData data = null);
        void Publish(string table, int recordId, OperationType operation);
        void Publish(string table, IList<int> recordIds, OperationType operation);
        bool PostponeNotification(string table);

        IBasUpdateSubscription Subscription { get; }
    }
}
