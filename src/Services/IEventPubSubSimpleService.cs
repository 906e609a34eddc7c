/*
 * Typed publish/subscribe contract built on Prism; each Subscribe returns a token to pass to
 * Unsubscribe, and handlers default to the publisher's thread.
 */
using Microsoft.Practices.Prism.Events;
using System;

namespace Sage.PL.App.Interfaces.Services
{
    public interface IEventPubSubSimpleService<T>
    {
        void Publish(T arg);
        SubscriptionToken Subscribe(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread);
        SubscriptionToken Subscribe(Action<T> action, Predicate<T> filter, ThreadOption threadOption = ThreadOption.PublisherThread);
        void Unsubscribe(SubscriptionToken token);
    }
}
