/*
 * Subscription holder for one event type: Subscribe registers handlers, Unsubscribe takes no
 * token, and the helper is disposable.
 */
using Microsoft.Practices.Prism.Events;
using System;

namespace Sage.PL.App.Interfaces.Services
{
    public interface IEventSubscriptionHelper<T> : IDisposable
    {
        void Subscribe(Action<T> action, ThreadOption threadOption = ThreadOption.PublisherThread);
        void Subscribe(Action<T> action, Predicate<T> filter, ThreadOption threadOption = ThreadOption.PublisherThread);
        void Unsubscribe();
    }
}
