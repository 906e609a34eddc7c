/*
 * Exercises an event bus layered over a shared Prism EventAggregator. Managers made from the shell
 * aggregator publish and subscribe under the Inner, Outer, Owner and Undef scopes, and clones
 * share aggregators with the manager they were cloned from. Unsubscribe, Dispose and
 * DisposeHierarchy take handlers off those shared aggregators. Every test records deliveries as
 * name-plus-value strings in one list, so each assertion checks both delivery order and count. The
 * last tests cover the simple typed service, the subscription helper, company state notifications
 * and update events taken straight from the aggregator.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Sage.PL.App.Interfaces.BasUpdate;
using Sage.PL.App.Interfaces.Events;
using Sage.PL.App.Interfaces.Services;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class EventBusTests
    {
        /// <summary>
        /// xUnit builds a new test class instance for each test, so every test gets its own shell
        /// aggregator and its own received list.
        /// </summary>
        private readonly EventAggregator shell = new EventAggregator();
        /// <summary>
        /// Entries look like "owner2", a subscriber name followed by the value. Assertions compare
        /// the whole list, so an extra or reordered delivery fails the test.
        /// </summary>
        private readonly List<string> received = new List<string>();

        /// <summary>
        /// Tags each delivered int with the given name, so assertions read as name-value pairs.
        /// </summary>
        private void Listen(EventPubSubManager manager, string name, EventPubSubScope scope)
        {
            // Held strongly: the closure has no other reference, and the bus holds targets weakly by default.
            manager.Subscribe<int>(value => this.received.Add(name + value), scope, keepSubscriberReferenceAlive: true);
        }

        /// <summary>
        /// Publishes straight on the shell aggregator without any manager. The tests expect this to
        /// reach Outer subscribers and Undef subscribers, so Outer traffic travels over the shell
        /// aggregator.
        /// </summary>
        private void PublishOnShell(int value)
        {
            this.shell.GetEvent<CompositePresentationEvent<int>>().Publish(value);
        }

        [Fact]
        public void FrameCleanupEvent_PublishedThroughTheBus_ArrivesWithItsSource()
        {
            var source = new object();
            var arrived = new List<FrameCleanupEvent>();
            var manager = EventPubSubManager.Create(this.shell);
            manager.Subscribe<FrameCleanupEvent>(arrived.Add, EventPubSubScope.Outer);

            manager.Publish(new FrameCleanupEvent(source), EventPubSubScope.Outer);

            // Assert.Single checks that exactly one event arrived and returns it, so the Source
            // check is made on that one event.
            Assert.Same(source, Assert.Single(arrived).Source);
        }

        [Fact]
        public void OwnerScope_WorksOnlyAfterOneClaim_AndIsSharedWithClones()
        {
            var manager = EventPubSubManager.Create(this.shell);
            this.Listen(manager, "early", EventPubSubScope.Owner);
            // No ownership has been claimed yet, so this Owner publish reaches nobody, not even
            // the subscriber registered just before it.
            manager.Publish(1, EventPubSubScope.Owner);
            Assert.Empty(this.received);

            // Ownership can be claimed once per family. A second claim on the same manager throws,
            // and so does a claim on a clone made after the first claim.
            manager.ClaimOwnership();
            Assert.Throws<InvalidOperationException>(() => manager.ClaimOwnership());
            var clone = manager.Clone();
            Assert.Throws<InvalidOperationException>(() => clone.ClaimOwnership());

            this.Listen(manager, "owner", EventPubSubScope.Owner);
            // Only "owner2" arrives. The "early" subscription, made before the claim, stays
            // silent, while the subscription made after the claim is reached even though the
            // publish comes from the clone.
            clone.Publish(2, EventPubSubScope.Owner);
            Assert.Equal(new[] { "owner2" }, this.received);
        }

        [Fact]
        public void Clone_SharesInnerAndOuter_AndUndefReachesBoth()
        {
            var manager = EventPubSubManager.Create(this.shell);
            var clone = manager.Clone();
            this.Listen(manager, "inner", EventPubSubScope.Inner);
            this.Listen(manager, "outer", EventPubSubScope.Outer);

            // A publish on the clone reaches handlers subscribed on the manager, which shows that
            // the Inner and Outer aggregators are shared between them.
            clone.Publish(1, EventPubSubScope.Inner);
            clone.Publish(2, EventPubSubScope.Outer);
            this.PublishOnShell(3);
            // An Undef publish goes to both scopes, Inner first, which gives "inner4" followed by
            // "outer4".
            manager.Publish(4, EventPubSubScope.Undef);

            Assert.Equal(new[] { "inner1", "outer2", "outer3", "inner4", "outer4" }, this.received);
        }

        [Fact]
        public void Subscribe_WithFilter_DeliversOnlyAcceptedValues()
        {
            var manager = EventPubSubManager.Create(this.shell);
            // An Undef subscription listens on both scopes. The filter drops 1, lets 2 through on
            // Inner, and lets 3 through from the shell, which gives "got2" and "got3".
            manager.Subscribe<int>(value => this.received.Add("got" + value), value => value > 1, EventPubSubScope.Undef);

            manager.Publish(1, EventPubSubScope.Inner);
            manager.Publish(2, EventPubSubScope.Inner);
            this.PublishOnShell(3);

            Assert.Equal(new[] { "got2", "got3" }, this.received);
        }

        [Fact]
        public void Unsubscribe_RemovesOnlyThisInstancesHandlers()
        {
            var manager = EventPubSubManager.Create(this.shell);
            var clone = manager.Clone();
            this.Listen(manager, "manager", EventPubSubScope.Inner);
            this.Listen(manager, "manager", EventPubSubScope.Outer);
            this.Listen(clone, "clone", EventPubSubScope.Inner);

            // This removes the manager's handlers on both scopes but leaves the clone's handler on
            // the shared Inner aggregator. The manager can still subscribe afterwards.
            manager.Unsubscribe();
            manager.Publish(1, EventPubSubScope.Undef);
            this.Listen(manager, "again", EventPubSubScope.Inner);
            // A publish with no scope reaches the Inner subscribers "clone" and "again", in the
            // order they subscribed.
            manager.Publish(2);

            Assert.Equal(new[] { "clone1", "clone2", "again2" }, this.received);
        }

        [Fact]
        public void Dispose_TakesHandlersOffTheSharedAggregators()
        {
            var manager = EventPubSubManager.Create(this.shell);
            manager.ClaimOwnership();
            var clone = manager.Clone();
            this.Listen(manager, "manager", EventPubSubScope.Outer);
            this.Listen(manager, "manager", EventPubSubScope.Inner);
            this.Listen(manager, "manager", EventPubSubScope.Owner);
            this.Listen(clone, "clone", EventPubSubScope.Outer);

            // After Dispose, the shell publish reaches only the clone's Outer handler. The
            // disposed manager's own publish delivers nothing, and the clone's Inner and Owner
            // publishes find no manager handlers left.
            manager.Dispose();
            this.PublishOnShell(1);
            manager.Publish(2, EventPubSubScope.Outer);
            clone.Publish(3, EventPubSubScope.Inner);
            clone.Publish(4, EventPubSubScope.Owner);

            Assert.Equal(new[] { "clone1" }, this.received);
            // Clone on a disposed manager returns null.
            Assert.Null(manager.Clone());
        }

        [Fact]
        public void DisposeHierarchy_SilencesTheManagerAndAllItsClones()
        {
            var manager = EventPubSubManager.Create(this.shell);
            var clone = manager.Clone();
            var grandClone = clone.Clone();
            foreach (var m in new[] { manager, clone, grandClone })
            {
                this.Listen(m, "inner", EventPubSubScope.Inner);
                this.Listen(m, "outer", EventPubSubScope.Outer);
            }

            // Disposing the root also disposes the clone and the grandclone. None of the six
            // handlers fire, whoever publishes, and the grandclone can no longer clone.
            manager.DisposeHierarchy();
            foreach (var m in new[] { manager, clone, grandClone })
                m.Publish(1, EventPubSubScope.Undef);
            this.PublishOnShell(2);

            Assert.Empty(this.received);
            Assert.Null(grandClone.Clone());
        }

        [Fact]
        public void SimpleService_UnsubscribeByToken_StopsOnlyThatHandler()
        {
            var service = new EventPubSubSimpleService<int>(this.shell);
            var first = service.Subscribe(value => this.received.Add("first" + value));
            // Subscribe returns a token that Unsubscribe takes. Trace: publishing 1 gives "first1"
            // because the filter drops 1 for the second handler; after unsubscribing first,
            // publishing 2 gives only "second2".
            service.Subscribe(value => this.received.Add("second" + value), value => value > 1);

            service.Publish(1);
            service.Unsubscribe(first);
            service.Publish(2);

            Assert.Equal(new[] { "first1", "second2" }, this.received);
        }

        [Fact]
        public void SubscriptionHelper_UnsubscribeAndDispose_RemoveAllItRegistered()
        {
            var publisher = new EventPubSubSimpleService<int>(this.shell);
            var helper = new EventSubscriptionHelper<int>(this.shell);
            // This helper wraps the simple service rather than the aggregator, yet it still
            // receives what that service publishes.
            var other = new EventSubscriptionHelper<int>(publisher);
            helper.Subscribe(value => this.received.Add("a" + value));
            helper.Subscribe(value => this.received.Add("b" + value), value => true);
            other.Subscribe(value => this.received.Add("other" + value));

            // Unsubscribe removes both handlers this helper registered, with or without a filter.
            // After that, publish 1 reaches only "other", and after Dispose publish 2 reaches
            // nobody.
            helper.Unsubscribe();
            publisher.Publish(1);
            other.Dispose();
            publisher.Publish(2);

            Assert.Equal(new[] { "other1" }, this.received);
        }

        [Fact]
        public void CompanyStateChange_ReachesSubscribers_WithFilterUnsubscribeAndDispose()
        {
            var publisher = new CompanyStateChangePublisher(this.shell);
            var all = new CompanyStateChangeNotification(this.shell);
            var filtered = new CompanyStateChangeNotification(this.shell);
            var stopped = new CompanyStateChangeNotification(this.shell);
            var disposed = new CompanyStateChangeNotification(this.shell);
            all.Subscribe(state => this.received.Add("all" + state));
            filtered.Subscribe(state => this.received.Add("filtered" + state), state => state == CompanyStateChange.Closed);
            stopped.Subscribe(state => this.received.Add("stopped" + state));
            // Trace: "stopped" unsubscribes before any publish. "disposed" subscribes after
            // Dispose and still receives nothing. Each publish delivers in subscription order, and
            // the filter passes only Closed.
            stopped.Unsubscribe();
            disposed.Dispose();
            disposed.Subscribe(state => this.received.Add("disposed" + state));

            publisher.Publish(CompanyStateChange.Opened);
            publisher.Publish(CompanyStateChange.Closed);

            Assert.Equal(new[] { "allOpened", "allClosed", "filteredClosed" }, this.received);
        }

        [Fact]
        public void UpdateEvents_TakenFromTheAggregator_CarryTheirPayloads()
        {
            var versions = new List<Version>();
            var notices = new List<BasUpdateInfoEx>();
            // The third argument keeps the subscriber reference alive. The BasUpdateEvent filter
            // drops the "Items" notice, so only the "Orders" instance arrives, unchanged.
            this.shell.GetEvent<LookForNewUpdatesEvent>().Subscribe(versions.Add, ThreadOption.PublisherThread, true);
            this.shell.GetEvent<BasUpdateEvent>().Subscribe(notices.Add, ThreadOption.PublisherThread, true, n => n.TableName == "Orders");
            var notice = new BasUpdateInfoEx(new BasUpdateInfo { TableName = "Orders" });

            this.shell.GetEvent<LookForNewUpdatesEvent>().Publish(new Version(2, 1));
            this.shell.GetEvent<BasUpdateEvent>().Publish(new BasUpdateInfoEx(new BasUpdateInfo { TableName = "Items" }));
            this.shell.GetEvent<BasUpdateEvent>().Publish(notice);

            Assert.Equal(new Version(2, 1), Assert.Single(versions));
            Assert.Same(notice, Assert.Single(notices));
        }
    }
}
