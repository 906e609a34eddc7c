/*
 * Notification service contract. Each Subscribe returns a Prism SubscriptionToken that can later
 * be passed to UnSubscribe, which reports success as a bool; a parameterless UnSubscribe takes no
 * token. IsRegistered asks about one table, and NotificationBuffering switches buffering on or
 * off, as reported by Buffering.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;

namespace Sage.PL.App.Interfaces.BasUpdate
{
    public interface IBasUpdateSubscription
    {
        SubscriptionToken Subscribe(Action<BasUpdateInfoEx> action, string table);
        SubscriptionToken Subscribe(Action<BasUpdateInfoEx> action, string table, OperationType change);
        SubscriptionToken Subscribe(Action<BasUpdateInfoEx> action, string table, Predicate<BasUpdateInfoEx> filter);
        bool UnSubscribe(SubscriptionToken token);
        void UnSubscribe();

        void Publish(BasUpdateInfoEx info);
        void Publish(BasUpdateInfo info, BasUpdateData data = null);
        void Publish(string table, int recordId, OperationType operation);
        void Publish(string table, IList<int> recordIds, OperationType operation);

        bool IsRegistered(string table);

        void NotificationBuffering(bool start);
        bool Buffering { get; }

    }
}
