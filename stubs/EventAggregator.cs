// Stand-in for the event aggregator library (namespace Microsoft.Practices.Prism.Events), which no
// registry here serves. Written from the calls made in src/: only those members exist.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// Hands out one event instance per event type.
    /// </summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    /// <summary>
    /// Makes each event type's instance on its first request and returns that same instance later.
    /// </summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (this.events)
            {
                EventBase existing;
                if (!this.events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    this.events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }

    /// <summary>
    /// Identifies one subscription; only its reference matters.
    /// </summary>
    public class SubscriptionToken
    {
    }

    /// <summary>
    /// Where a subscriber is called; only the publisher's own thread is supported.
    /// </summary>
    public enum ThreadOption
    {
        PublisherThread = 0
    }

    /// <summary>
    /// Holds the subscriptions of one event, in the order they were made.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        /// <summary>
        /// One subscriber: its handler and optional filter, each held strongly or weakly.
        /// </summary>
        private protected sealed class Subscription
        {
            public Subscription(Delegate action, Delegate filter, bool keepSubscriberReferenceAlive)
            {
                this.Token = new SubscriptionToken();
                this.Action = new DelegateReference(action, keepSubscriberReferenceAlive);
                this.Filter = filter == null ? null : new DelegateReference(filter, keepSubscriberReferenceAlive);
            }

            public SubscriptionToken Token { get; }

            public DelegateReference Action { get; }

            public DelegateReference Filter { get; }
        }

        private protected SubscriptionToken Add(Subscription subscription)
        {
            lock (this.subscriptions)
            {
                this.subscriptions.Add(subscription);
            }
            return subscription.Token;
        }

        /// <summary>
        /// A copy, so that a handler may unsubscribe while the event is being published.
        /// </summary>
        private protected List<Subscription> Snapshot()
        {
            lock (this.subscriptions)
            {
                return new List<Subscription>(this.subscriptions);
            }
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (this.subscriptions)
            {
                this.subscriptions.RemoveAll(s => s.Token == token);
            }
        }
    }

    /// <summary>
    /// A delegate held strongly, or through a weak reference to its target so that the subscriber
    /// can be collected.
    /// </summary>
    internal sealed class DelegateReference
    {
        private readonly Delegate strong;
        private readonly WeakReference target;
        private readonly MethodInfo method;
        private readonly Type delegateType;

        public DelegateReference(Delegate value, bool keepReferenceAlive)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (keepReferenceAlive || value.Target == null)
            {
                this.strong = value;
            }
            else
            {
                this.target = new WeakReference(value.Target);
                this.method = value.Method;
                this.delegateType = value.GetType();
            }
        }

        /// <summary>
        /// Null once a weakly held target has been collected.
        /// </summary>
        public Delegate Get()
        {
            if (this.strong != null)
                return this.strong;

            object owner = this.target.Target;
            return owner == null ? null : Delegate.CreateDelegate(this.delegateType, owner, this.method);
        }
    }

    /// <summary>
    /// Event with a payload of type TPayload.
    /// </summary>
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return this.Subscribe(action, threadOption, keepSubscriberReferenceAlive, null);
        }

        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            return this.Add(new Subscription(action, filter, keepSubscriberReferenceAlive));
        }

        /// <summary>
        /// Calls, in subscription order and on this thread, every subscriber whose filter accepts
        /// the payload. A subscription whose handler or filter was collected is dropped.
        /// </summary>
        public virtual void Publish(TPayload payload)
        {
            foreach (var subscription in this.Snapshot())
            {
                var action = (Action<TPayload>)subscription.Action.Get();
                var filter = (Predicate<TPayload>)subscription.Filter?.Get();

                if (action == null || (subscription.Filter != null && filter == null))
                    this.Unsubscribe(subscription.Token);
                else if (filter == null || filter(payload))
                    action(payload);
            }
        }
    }
}

namespace Microsoft.Practices.Prism
{
    /// <summary>
    /// Marks a view that knows whether it is active; src/ uses it only as a generic constraint.
    /// </summary>
    public interface IActiveAware
    {
    }
}
