/*
 * Wraps one IBasUpdateSubscription for a single owner. Each accepted Subscribe forwards to the
 * service and keeps the returned token, so UnSubscribe or Dispose can later release exactly the
 * subscriptions this helper made. Subscribe requests that lack the service, the action or the
 * table name are dropped without error. Publishing and PostponeNotification go straight to the
 * service and do nothing when it is null. Dispose sets the token list to null, so all subscribing
 * must happen before it.
 */
namespace Sage.PL.App.Interfaces.BasUpdate
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Prism.Events;


    public class BasUpdateHelper : IBasUpdateHelper
    {
        /// <summary>
        /// Injected service, which may be null; then every operation here does nothing and
        /// Subscription returns null.
        /// </summary>
        private readonly IBasUpdateSubscription basUpdateSubscription;
        
        /// <summary>
        /// Holds only the tokens from this helper's own subscriptions, so UnSubscribe releases
        /// nothing registered elsewhere; Dispose sets it to null.
        /// </summary>
        private List<SubscriptionToken> basUpdateSubscriptionTokens;

        public BasUpdateHelper(IBasUpdateSubscription basUpdateSubscription)
        {
            this.basUpdateSubscription = basUpdateSubscription;
            this.basUpdateSubscriptionTokens = new List<SubscriptionToken>();
        }

        /// <summary>
        /// Gate shared by the Subscribe overloads: it needs the service, a non-null action and a
        /// non-empty table name. For example, an empty table name makes the call do nothing.
        /// </summary>
        private bool AcceptSubscription(Action<BasUpdateInfoEx> action, string tableName)
        {
            return this.basUpdateSubscription != null && action != null && !string.IsNullOrEmpty(tableName);
        }

        private void RegisterToken(SubscriptionToken token)
        {
            // The service may return no token; a null is not stored, so UnSubscribe never passes
            // null back to the service.
            if (token != null)
            {
                this.basUpdateSubscriptionTokens.Add(token);
            }
        }

        public void Subscribe(Action<BasUpdateInfoEx> action, string tableName)
        {
            if (AcceptSubscription(action, tableName))
            {
                SubscriptionToken token = this.basUpdateSubscription.Subscribe(action, tableName);
                RegisterToken(token);
            }
        }
        
        public void Subscribe(Action<BasUpdateInfoEx> action, string tableName, OperationType change)
        {
            if (AcceptSubscription(action, tableName))
            {
                SubscriptionToken token = this.basUpdateSubscription.Subscribe(action, tableName, change);
                RegisterToken(token);
            }
        }

        public void Subscribe(Action<BasUpdateInfoEx> action, string tableName, Predicate<BasUpdateInfoEx> filter)
        {
            // A null filter is not an error: the call falls back to the unfiltered table
            // subscription.
            if (filter != null)
            {
                if (AcceptSubscription(action, tableName))
                {
                    SubscriptionToken token = this.basUpdateSubscription.Subscribe(action, tableName, filter);
                    RegisterToken(token);
                }
            }
            else
            {
                this.Subscribe(action, tableName);
            }
        }

        public void UnSubscribe()
        {
            if (this.basUpdateSubscription != null && this.basUpdateSubscriptionTokens != null && this.basUpdateSubscriptionTokens.Count > 0)
            {
                foreach (SubscriptionToken token in this.basUpdateSubscriptionTokens)
                {
                    this.basUpdateSubscription.UnSubscribe(token);
                }
                // The list is cleared after the loop, because removing items inside the foreach
                // would break the enumeration; a repeat call then finds it empty and does nothing.
                this.basUpdateSubscriptionTokens.Clear();
            }
        }

        public void Publish(BasUpdateInfoEx info)
        {
            if (this.basUpdateSubscription != null)
                this.basUpdateSubscription.Publish(info);
        }

        public void Publish(BasUpdateInfo info, BasUpdateData data = null)
        {
            if (this.basUpdateSubscription != null)
                this.basUpdateSubscription.Publish(info, data);
        }

        public void Publish(string table, int recordId, OperationType operation)
        {
            if (this.basUpdateSubscription != null)
                this.basUpdateSubscription.Publish(table, recordId, operation);
        }

        public void Publish(string table, IList<int> recordIds, OperationType operation)
        {
            if (this.basUpdateSubscription != null)
                this.basUpdateSubscription.Publish(table, recordIds, operation);
        }

        public bool PostponeNotification(string table)
        {
            // While the service is buffering, a Reload with record id 0 is published for the table
            // and true is returned; otherwise nothing is published and the result is false.
            if (this.basUpdateSubscription != null && this.basUpdateSubscription.Buffering)
            {
                this.basUpdateSubscription.Publish(table, 0, OperationType.Reload);
                return true;
            }
            return false;
        }

        public IBasUpdateSubscription Subscription
        {
            get { return this.basUpdateSubscription; }
        }

        private bool disposedValue = false;
        public void Dispose()
        {
            // The flag lets Dispose run its body only once; later calls return at once.
            if (!this.disposedValue)
            {
                this.UnSubscribe();
                this.basUpdateSubscriptionTokens = null;
                this.disposedValue = true;
            }
        }

    }
}
