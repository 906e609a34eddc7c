/*
 * Tests the observable collection types and the extension helpers for lists and Lazy values. Watch
 * records, in order, every collection-change action and property-change name a collection raises.
 * Tests can then assert the exact sequence of notifications, or that there were none. Item is a
 * minimal disposable element that raises change notices, used to check forwarding and disposal.
 * Other tests pin the list helpers' counts, null checks and first-match rule, and check that the
 * Lazy helpers never create a value.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class CollectionTests
    {
        private class Item : INotifyPropertyChanged, IDisposable
        {
            public bool Disposed;

            public event PropertyChangedEventHandler PropertyChanged;

            public void Change(string name) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

            public void Dispose() => this.Disposed = true;
        }

        private readonly List<string> raised = new List<string>();

        private SmartObservableCollection<T> Watch<T>(SmartObservableCollection<T> collection)
        {
            // Both events go into one list, so the order between property and collection notices
            // is asserted too.
            collection.CollectionChanged += (sender, e) => this.raised.Add(e.Action.ToString());
            ((INotifyPropertyChanged)collection).PropertyChanged += (sender, e) => this.raised.Add(e.PropertyName);
            return collection;
        }

        [Fact]
        public void AddRange_RaisesOneReset()
        {
            var collection = this.Watch(new SmartObservableCollection<int>());

            collection.AddRange(new[] { 1, 2, 3 });

            Assert.Equal(new[] { 1, 2, 3 }, collection);
            // The whole range gives one Reset, preceded by Count and Items, rather than one Add
            // per element.
            Assert.Equal(new[] { "Count", "Items", "Reset" }, this.raised);
        }

        [Fact]
        public void SuppressNotifications_Nests()
        {
            var collection = this.Watch(new SmartObservableCollection<int>());

            // Suppression is counted: two true settings need two false ones. After a single false,
            // the Add of 1 stays silent and Cleanup leaves suppression on.
            collection.SuppressNotifications = true;
            collection.SuppressNotifications = true;
            collection.SuppressNotifications = false;
            collection.Add(1);
            collection.Cleanup();
            Assert.True(collection.SuppressNotifications);
            // Only after the second false do notices resume, giving the usual Count, Item[] and
            // Add sequence for one Add.
            collection.SuppressNotifications = false;
            collection.SuppressNotifications = false;
            collection.Add(2);

            Assert.Equal(new[] { "Count", "Item[]", "Add" }, this.raised);
        }

        [Fact]
        public void Cleanup_DisposesItemsSilently()
        {
            // The null element shows that disposal passes over null entries.
            var items = new[] { new Item(), null, new Item() };
            var collection = this.Watch(new SmartObservableCollection<Item>(items));
            var kept = new SmartObservableCollection<Item>(new[] { new Item() }) { DisposeItems = false };

            // Dispose empties the collection and disposes its items without raising anything. With
            // DisposeItems false, Cleanup still empties the collection.
            collection.Dispose();
            kept.Cleanup();

            Assert.Empty(collection);
            Assert.Empty(this.raised);
            Assert.True(items[0].Disposed && items[2].Disposed);
            Assert.Empty(kept);
        }

        [Fact]
        public void ItemCollection_ForwardsChangesOfItsCurrentItems()
        {
            var first = new Item();
            var second = new Item();
            var third = new Item();
            var collection = new ObservableItemCollection<Item>(new[] { first, second });
            var senders = new List<object>();
            ((INotifyPropertyChanged)collection).PropertyChanged += (sender, e) => senders.Add(sender);
            // Freeze is expected to return a snapshot that later changes don't reach.
            var frozen = collection.Freeze();

            collection.Add(third);
            first.Change("Name");
            collection[0] = new Item();
            collection.RemoveRange(new[] { second });
            first.Change("Name");
            second.Change("Name");
            third.Change("Name");
            collection.ReplaceRange(new Item[0]);
            third.Change("Name");

            // Only items currently in the collection are forwarded, with the item as sender. The
            // first item is forwarded until it is replaced, and the third until ReplaceRange
            // empties the collection. The second had already been removed.
            Assert.Equal(new object[] { first, third }, senders);
            Assert.Equal(new[] { first, second }, frozen);
        }

        [Fact]
        public void RemoveWhere_CountsRemovedItems_AndRefusesNulls()
        {
            var list = new List<int> { 1, 2, 3, 4 };

            // Returns how many items were removed: 2 and 4 go, leaving 1 and 3.
            Assert.Equal(2, list.RemoveWhere(i => i % 2 == 0));
            Assert.Equal(new[] { 1, 3 }, list);
            Assert.Equal(0, list.RemoveWhere(i => i > 5));
            // A null list, a null predicate and a null match test each throw
            // ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ((IList<int>)null).RemoveWhere(i => true));
            Assert.Throws<ArgumentNullException>(() => list.RemoveWhere(null));
            Assert.Throws<ArgumentNullException>(() => list.ReplaceFirstOrAdd(1, null));
        }

        [Fact]
        public void ReplaceFirstOrAdd_ReplacesTheFirstMatchOnly_ElseAppends()
        {
            var list = new List<string> { "a1", "b", "a2" };

            // Only "a1", the first match, is replaced; "a2" stays as it is.
            Assert.True(list.ReplaceFirstOrAdd("x", s => s.StartsWith("a")));
            // With no match, "y" is appended and the result is false.
            Assert.False(list.ReplaceFirstOrAdd("y", s => s == "z"));

            Assert.Equal(new[] { "x", "b", "a2", "y" }, list);
        }

        [Fact]
        public void LazyHelpers_ActOnlyOnCreatedValues()
        {
            var item = new Item();
            var notCreated = new Lazy<Item>(() => item);
            var created = new Lazy<Item>(() => item);
            // Creates only this Lazy's value; notCreated stays unevaluated.
            var unused = created.Value;
            var calls = 0;
            PropertyChangedEventHandler handler = (sender, e) => calls++;
            item.PropertyChanged += handler;

            // On an uncreated Lazy, TryDispose returns false and doesn't create the value. A null
            // Lazy makes TryInvoke return false without calling the action.
            Assert.False(notCreated.TryDispose());
            Assert.False(notCreated.IsValueCreated);
            Assert.False(((Lazy<Item>)null).TryInvoke(i => calls++));
            // The removal is proven by calls staying 0 after the item raises a change below.
            Assert.True(created.TryRemoveHandler(handler));
            Assert.True(created.TryDispose());
            item.Change("Name");

            Assert.True(item.Disposed);
            Assert.Equal(0, calls);
            // A null action throws even when the value already exists.
            Assert.Throws<ArgumentNullException>(() => created.TryInvoke(null));
        }
    }
}
