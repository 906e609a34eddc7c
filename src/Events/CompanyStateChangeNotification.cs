/*
 * Lets a listener and a publisher exchange CompanyStateChange payloads over a shared Prism
 * aggregator. The publisher posts through EventPubSubSimpleService, and the notification
 * subscribes through EventSubscriptionHelper, which keeps each token. Both resolve the same
 * CompositePresentationEvent<CompanyStateChange>, so anything published on that aggregator reaches
 * every notification subscribed to it.
 */
using Microsoft.Practices.Prism.Events;
using Sage.PL.App.Interfaces.Services;
using System;

namespace Sage.PL.App.Interfaces.Events
{
    public class CompanyStateChangeNotification : IDisposable
    {
        public CompanyStateChangeNotification(IEventAggregator aggregator) 
        {
            service_ = new EventSubscriptionHelper<CompanyStateChange>(aggregator); 
        }

        EventSubscriptionHelper<CompanyStateChange> service_;
        public void Subscribe(Action<CompanyStateChange> action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            // After Dispose, service_ is null, so subscribing does nothing.
            service_?.Subscribe(action, threadOption);
        }

        public void Subscribe(Action<CompanyStateChange> action, Predicate<CompanyStateChange> filter, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            service_?.Subscribe(action, filter, threadOption);
        }

        public void Unsubscribe()
        {
            service_?.Unsubscribe();
        }

        #region IDisposable
        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing true, the helper first unsubscribes every recorded handler; with false,
        /// the reference is only dropped.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                    service_.Dispose();

                service_ = null;
                disposed = true;
            }
        }
        #endregion
    }

    public class CompanyStateChangePublisher
    {
        public CompanyStateChangePublisher(IEventAggregator aggregator)
        {
            service_ = new EventPubSubSimpleService<CompanyStateChange>(aggregator);
        }

        EventPubSubSimpleService<CompanyStateChange> service_;
        public void Publish(CompanyStateChange arg)
        {
            // Handlers run on the publisher thread unless their subscriber chose another
            // ThreadOption.
            service_.Publish(arg);
        }
    }
}
