/*
 * Routes typed events through Prism event aggregators, keyed only by the payload type T.
 * EventPubSubManager holds up to three EventPubSubService scopes: a private inner aggregator made
 * by Create and shared by every clone, an outer aggregator supplied by the caller, and an optional
 * owner aggregator created by ClaimOwnership and inherited by later clones. Each
 * EventPubSubService records the tokens of its own subscriptions, so Unsubscribe or Dispose
 * removes only those. EventPubSubSimpleService subscribes with strong references and returns
 * tokens, and EventSubscriptionHelper keeps those tokens so they can be released together.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Sage.PL.App.Interfaces.Events;

namespace Sage.PL.App.Interfaces.Services
{
    /// <summary>
    /// Zarządca obsługi zdarzeń globalnych.
    /// </summary>
    /// <remarks>
    /// Instancję można tworzyć wielokrotnie, dopóki nie zostanie zwolniona (Dispose).
    /// Instancja Zarządcy zawiera dwa agregatory: wewnętrzny (Inner) dostępny z każdej instancji oraz zewnętrzny (Outer), 
    /// do którego dostęp może mieć inny obiekt (np. shell).
    /// Instancję można porzucić i wywoływać inne obiekty, ale w skrajnych przypadkach przecieka pamięć 
    /// (nie usuną się przechowywane obiekty nasłuchujące, które mają wywoływane akcje).
    /// </remarks>
    public class EventPubSubManager : IDisposable
    {
        /// <summary>
        /// The aggregator is created fresh in Create, and clones get services over the same
        /// aggregator, so an event published on the Inner scope of any instance in one hierarchy
        /// reaches the Inner subscribers of all of them.
        /// </summary>
        private EventPubSubService inner_;
        /// <summary>
        /// Null until ClaimOwnership runs here or on a source before cloning; while it is null,
        /// Owner-scope publish and subscribe calls do nothing.
        /// </summary>
        private EventPubSubService owner_;
        /// <summary>
        /// Wraps the aggregator passed to Create, which the caller may also hold and use directly.
        /// </summary>
        private EventPubSubService outer_;
        /// <summary>
        /// Holds only direct clones and is created lazily by Register; DisposeHierarchy walks it
        /// recursively.
        /// </summary>
        private List<EventPubSubManager> cloned_;

        private bool disposed = false;

        // Create tworzy instancję nadrzędną w hierarchii klonów
        private EventPubSubManager(IEventAggregator aggregator_)
        {
            // inner - dla siebie i klonów
            inner_ = new EventPubSubService(new EventAggregator());

            // outer - dostęp udostępniony dla innych, np. żeby publishować do shell'a
            outer_ = new EventPubSubService(aggregator_);
        }

        /// <summary>
        /// Copies only which aggregators the source uses: each Clone yields a service with the same
        /// aggregator but no recorded subscriptions, so the new instance owns just what is
        /// subscribed through it. Example: if B is a clone of A, an Inner publish on B runs A's
        /// Inner handler, yet B.Unsubscribe leaves A's handler in place.
        /// </summary>
        private EventPubSubManager(EventPubSubManager src)
        {
            if (!src.disposed)
            {
                // claim owner.
                if (src.owner_ != null)
                    owner_ = src.owner_.Clone();

                // clone inner and outer
                inner_ = src.inner_.Clone();
                outer_ = src.outer_.Clone();
                // keep track of clones
                src.Register(this);
            }
        }

        /// <summary>
        /// This is the only way to start a hierarchy, since both constructors are private.
        /// </summary>
        public static EventPubSubManager Create(IEventAggregator aggregator_)
        {
            return new EventPubSubManager(aggregator_);
        }

        /// <summary>
        /// Returns null once this instance is disposed, so callers must check the result.
        /// </summary>
        public EventPubSubManager Clone()
        {
            if (!disposed)
                return new EventPubSubManager(this);

            return null;
        }

        /// <summary>
        /// Throws when an owner scope already exists, which includes a clone taken after its source
        /// claimed ownership. Clones made before the claim do not see the new aggregator.
        /// </summary>
        public void ClaimOwnership()
        {
            if (owner_ == null)
            {
                owner_ = new EventPubSubService(new EventAggregator());
            }
            else
                throw new InvalidOperationException("Zagnieżdżone hierarchie nie są wspierane");
        }



        /// <summary>
        /// A disposed instance ignores the call. Undef publishes to inner, then outer, so a handler
        /// subscribed with Undef is called twice for an Undef publish of the same T.
        /// </summary>
        public void Publish<T>(T arg, EventPubSubScope scope = EventPubSubScope.Inner)
        {
            if (!disposed)
            {
                switch (scope)
                {
                    case EventPubSubScope.Owner: owner_?.Publish(arg); break;
                    case EventPubSubScope.Inner: inner_.Publish(arg); break;
                    case EventPubSubScope.Outer: outer_.Publish(arg); break;
                    case EventPubSubScope.Undef:
                        inner_.Publish(arg);
                        outer_.Publish(arg); break;
                }
            }
        }

        /// <summary>
        /// Uses the same scope routing as Publish. With keepSubscriberReferenceAlive false, Prism
        /// holds the handler weakly, so once its target is collected it stops being called without
        /// any Unsubscribe.
        /// </summary>
        public void Subscribe<T>(Action<T> action, EventPubSubScope scope = EventPubSubScope.Inner, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false)
        {
            if (!disposed)
                switch (scope)
                {
                    case EventPubSubScope.Owner: owner_?.Subscribe(action, threadOption, keepSubscriberReferenceAlive); break;
                    case EventPubSubScope.Inner: inner_.Subscribe(action, threadOption, keepSubscriberReferenceAlive); break;
                    case EventPubSubScope.Outer: outer_.Subscribe(action, threadOption, keepSubscriberReferenceAlive); break;
                    case EventPubSubScope.Undef:
                             inner_.Subscribe(action, threadOption, keepSubscriberReferenceAlive);
                             outer_.Subscribe(action, threadOption, keepSubscriberReferenceAlive); break; 
                }
        }

        /// <summary>
        /// The filter is handed to Prism, which calls action only when the predicate returns true
        /// for the payload.
        /// </summary>
        public void Subscribe<T>(Action<T> action, Predicate<T> filter, EventPubSubScope scope = EventPubSubScope.Inner, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false)
        {
            if (!disposed)
            switch (scope)
            {
                case EventPubSubScope.Owner: owner_?.Subscribe(action, filter, threadOption, keepSubscriberReferenceAlive); break;
                case EventPubSubScope.Inner: inner_.Subscribe(action, filter, threadOption, keepSubscriberReferenceAlive); break;
                case EventPubSubScope.Outer: outer_.Subscribe(action, filter, threadOption, keepSubscriberReferenceAlive); break;
                case EventPubSubScope.Undef:
                         inner_.Subscribe(action, filter, threadOption, keepSubscriberReferenceAlive);
                         outer_.Subscribe(action, filter, threadOption, keepSubscriberReferenceAlive); break; // Undef means 'both'
            }
        }

        /// <summary>
        /// Removes only the subscriptions made through this instance; the instance stays usable for
        /// new ones.
        /// </summary>
        public void Unsubscribe()
        {
            if (!disposed)
            {
                owner_?.Unsubscribe();
                inner_.Unsubscribe();
                outer_.Unsubscribe();
            }
        }

        /// <summary>
        /// Called on the source from the clone constructor.
        /// </summary>
        private void Register(EventPubSubManager cloned)
        {
            if (cloned_ == null)
                cloned_ = new List<EventPubSubManager>();

            cloned_.Add(cloned);
        }

        /// <summary>
        /// Usuwa instancje klonów opartych na bieżącej instancji oraz bieżącą instancję
        /// </summary>
        public void DisposeHierarchy()
        {
            if (!disposed)
            {
                if (cloned_ != null)
                {
                    // The list is detached before the loop, so the field is already null while
                    // clones are disposed. Each clone disposes its own clones before itself, depth
                    // first.
                    var cloned = cloned_;
                    cloned_ = null;
                    foreach (var c in cloned)
                        c.DisposeHierarchy();
                    cloned.Clear();
                }

                // This instance goes last, after all of its descendants.
                Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each service's Dispose takes this instance's handlers off its aggregator; handlers
        /// registered through clones stay.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    owner_?.Dispose();
                    inner_.Dispose();
                    outer_.Dispose();
                }

                // The fields are cleared even when disposing is false, and the disposed flag then
                // makes Publish, Subscribe and Clone return without touching them.
                owner_ = null;
                inner_ = null;
                outer_ = null;
                disposed = true;
            }
        }
    }

    /// <summary>
    /// Model służy do publikacji i subskrypcji zdarzeń.
    /// </summary>
    /// <remarks>Obiekt należy zwolnić gdy nie będzie więcej potrzebny - Dispose() zapewnia zwolnienie wszystkich subskrypcji.</remarks>
    public class EventPubSubService : IDisposable
    {
        /// <summary>
        /// Pairs a Prism token with the event it came from, because Unsubscribe must be called on
        /// that same event.
        /// </summary>
        private class Subscription : IDisposable
        {
            private SubscriptionToken Token { get; set; }
            private EventBase Event { get; set; }

            public Subscription(SubscriptionToken t, EventBase e) { Token = t; Event = e; }
            /// <summary>
            /// Clears both references after the first call, so repeated calls do nothing.
            /// </summary>
            public void Unsubscribe()
            {
                if (Event != null && Token != null)
                {
                    Event.Unsubscribe(Token);
                    Event = null;
                    Token = null;
                }
            }
            /// <summary>
            /// Takes the handler off the event and forgets the token.
            /// </summary>
            public void Dispose()
            {
                Unsubscribe();
                Event = null;
                Token = null;
            }
        }

        /// <summary>
        /// Null after Dispose, which turns Publish and Subscribe into no-ops.
        /// </summary>
        private IEventAggregator aggregator_;
        private List<Subscription> subscriptions_;

        private bool disposed;

        public EventPubSubService(IEventAggregator aggregator)
        { 
            aggregator_ = aggregator;
        }

        /// <summary>
        /// The copy shares the aggregator but starts with no subscriptions, so its Unsubscribe and
        /// Dispose never touch handlers registered through this instance.
        /// </summary>
        public EventPubSubService Clone()
        {
            return new EventPubSubService(aggregator_);
        }


        /// <summary>
        /// Prism returns one event per CompositePresentationEvent&lt;T&gt; type for each
        /// aggregator, so every subscriber for the same T on this aggregator receives arg,
        /// whichever service subscribed it.
        /// </summary>
        public void Publish<T>(T arg)
        {
            if (aggregator_ != null)
            {
                var evt = aggregator_.GetEvent<CompositePresentationEvent<T>>();
                evt.Publish(arg);
            }
        }

        public void Subscribe<T>(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false)
        {
            if (aggregator_ != null)
            {
                var evt = aggregator_.GetEvent<CompositePresentationEvent<T>>();
                var token = evt.Subscribe(action, threadOption, keepSubscriberReferenceAlive);
                // The token is kept so that Unsubscribe and Dispose can remove exactly this
                // handler.
                Register(token, evt);
            }
        }

        public void Subscribe<T>(Action<T> action, Predicate<T> filter, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false)
        {
            if (aggregator_ != null)
            {
                var evt = aggregator_.GetEvent<CompositePresentationEvent<T>>();
                var token = evt.Subscribe(action, threadOption, keepSubscriberReferenceAlive, filter);
                Register(token, evt);
            }
        }

        /// <summary>
        /// Unlike Dispose, this leaves the aggregator in place, so the service can subscribe again.
        /// </summary>
        public void Unsubscribe()
        {
            if (subscriptions_ != null && subscriptions_.Count > 0)
            {
                foreach (var s in subscriptions_)
                    s.Unsubscribe();
                subscriptions_.Clear();
            }
        }

        /// <summary>
        /// A null token or event is skipped, and the list is created on first use.
        /// </summary>
        private void Register(SubscriptionToken token, EventBase eventBase)
        {
            if (token != null && eventBase != null)
            {
                if (subscriptions_ == null)
                    subscriptions_ = new List<Subscription>();
                subscriptions_.Add(new Subscription(token, eventBase));
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes this service's subscriptions from the aggregator; those of clones stay.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                    if (subscriptions_ != null && subscriptions_.Count > 0)
                    {
                        foreach (var s in subscriptions_)
                            s.Dispose();
                        subscriptions_.Clear();
                    }

                // Cleared even when disposing is false; in that case the recorded subscriptions
                // are not removed from the aggregator.
                aggregator_ = null;
                subscriptions_ = null;
                disposed = true;
            }
        }
    }


    /// <summary>
    /// Model służy do publikacji i subskrypcji zdarzeń generycznych, bez rejestracji subskrypcji.
    /// </summary>
    public class EventPubSubSimpleService<T> : IEventPubSubSimpleService<T>
    {
        IEventAggregator aggregator_;
        public EventPubSubSimpleService(IEventAggregator aggregator)
        { 
            aggregator_ = aggregator;
        }

        /// <summary>
        /// Resolved from the aggregator on each access rather than cached.
        /// </summary>
        CompositePresentationEvent<T> Event => aggregator_.GetEvent<CompositePresentationEvent<T>>();

        public void Publish(T arg)
        {
            Event.Publish(arg);
        }

        public SubscriptionToken Subscribe(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            // Subscribes with a strong reference, so the handler and its target stay alive until
            // the returned token is passed to Unsubscribe; a caller that drops the token cannot
            // remove the handler.
            return Event.Subscribe(action, threadOption, true);
        }

        public SubscriptionToken Subscribe(Action<T> action, Predicate<T> filter, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            return Event.Subscribe(action, threadOption, true, filter);
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            Event.Unsubscribe(token);
        }
    }

    /// <summary>
    /// Model służy do subskrypcji zdarzeń generycznych to Unsubscribe() na żądanie lub Dispose().
    /// </summary>
    public class EventSubscriptionHelper<T> : IEventSubscriptionHelper<T>, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, after which Subscribe does nothing.
        /// </summary>
        IEventPubSubSimpleService<T> subscription_;

        /// <summary>
        /// Collects the tokens from every Subscribe call so that Unsubscribe can release them
        /// together.
        /// </summary>
        List<SubscriptionToken> tokens_;
        private bool disposed = false;

        public EventSubscriptionHelper(IEventAggregator aggregator) 
        {
            subscription_ = new EventPubSubSimpleService<T>(aggregator);
            tokens_ = new List<SubscriptionToken>();
        }

        public EventSubscriptionHelper(IEventPubSubSimpleService<T> subscription)
        {
            subscription_ = subscription;
            tokens_ = new List<SubscriptionToken>();
        }

        public void Subscribe(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            if (subscription_ != null)
            {
                var token = subscription_.Subscribe(action, threadOption);
                RegisterToken(token);
            }
        }

        public void Subscribe(Action<T> action, Predicate<T> filter, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            if (subscription_ != null)
            {
                var token = subscription_.Subscribe(action, filter, threadOption);
                RegisterToken(token);
            }
        }

        public void Unsubscribe()
        {
            // The subscription_ check also covers the disposed case, where tokens_ is null,
            // because the condition short-circuits.
            if (subscription_ != null && tokens_.Count > 0)
            {
                foreach (var token in tokens_)
                    subscription_.Unsubscribe(token);
                tokens_.Clear();
            }
        }

        void RegisterToken(SubscriptionToken token)
        {
            if (token != null)
                tokens_.Add(token);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                    Unsubscribe();

                // When disposing is false, the tokens are dropped without being unsubscribed, so
                // the strongly held handlers remain on the event.
                subscription_ = null;
                tokens_ = null;
                disposed = true;
            }
        }
    }
}
