/*
 * Tests the update-notice helper against an in-memory fake subscription service, and tests the
 * typed field readers of the notice payload classes. The fake records every subscription with its
 * kind and table, every token handed back and every notice published. Each test can then assert
 * exactly what the helper forwarded. Publishing through the fake calls the subscribers of the
 * notice's table at once, on the same thread. The field tests pin the parsing rules: keys that
 * ignore case, culture handling, booleans read as integers first, and the Valid flag.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using Sage.PL.App.Interfaces.BasUpdate;
using Symfonia.Common.Defs;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class BasUpdateTests
    {
        /// <summary>
        /// The caller's subscription service: delivers published notices to the subscribers of
        /// their table and records what the helper asked of it.
        /// </summary>
        private class TableSubscription : IBasUpdateSubscription
        {
            /// <summary>
            /// Maps each token to (kind, table, action), where kind names the overload used:
            /// "table", "change" or "filter". Only the table decides delivery here; the change type
            /// and the filter are ignored.
            /// </summary>
            public readonly Dictionary<SubscriptionToken, Tuple<string, string, Action<BasUpdateInfoEx>>> Subscribers =
                new Dictionary<SubscriptionToken, Tuple<string, string, Action<BasUpdateInfoEx>>>();
            /// <summary>
            /// Every token passed to UnSubscribe(token), in call order, including tokens that no
            /// longer exist, so tests can see exactly what a helper gave back.
            /// </summary>
            public readonly List<SubscriptionToken> Returned = new List<SubscriptionToken>();
            /// <summary>
            /// Holds every published notice, including queued reload notices, recorded before
            /// delivery.
            /// </summary>
            public readonly List<BasUpdateInfo> Published = new List<BasUpdateInfo>();

            public bool Buffering { get; set; }

            /// <summary>
            /// Each call makes a new token, and SubscriptionToken overrides no equality, so every
            /// subscription gets its own dictionary entry.
            /// </summary>
            private SubscriptionToken Add(string kind, string table, Action<BasUpdateInfoEx> action)
            {
                var token = new SubscriptionToken();
                this.Subscribers.Add(token, Tuple.Create(kind, table, action));
                return token;
            }

            public SubscriptionToken Subscribe(Action<BasUpdateInfoEx> action, string table) => this.Add("table", table, action);
            public SubscriptionToken Subscribe(Action<BasUpdateInfoEx> action, string table, OperationType change) => this.Add("change", table, action);
            public SubscriptionToken Subscribe(Action<BasUpdateInfoEx> action, string table, Predicate<BasUpdateInfoEx> filter) => this.Add("filter", table, action);

            public bool UnSubscribe(SubscriptionToken token)
            {
                this.Returned.Add(token);
                return this.Subscribers.Remove(token);
            }

            /// <summary>
            /// Clears every helper's entries; the test that unsubscribes one helper expects another
            /// helper's entry to survive, so this overload must not be used there.
            /// </summary>
            public void UnSubscribe() => this.Subscribers.Clear();

            public void Publish(BasUpdateInfoEx info)
            {
                this.Published.Add(info);
                // ToList takes a snapshot of the matches, so a handler may subscribe or
                // unsubscribe during delivery without breaking the loop.
                foreach (var s in this.Subscribers.Values.Where(s => s.Item2 == info.TableName).ToList())
                    s.Item3(info);
            }

            public void Publish(BasUpdateInfo info, BasUpdateData data = null) => this.Publish(new BasUpdateInfoEx(info, data));
            public void Publish(string table, int recordId, OperationType operation) =>
                this.Publish(new BasUpdateInfo { TableName = table, RecordId = recordId, Operation = operation });
            /// <summary>
            /// Sends one notice per id, in list order, so ids {5, 6} reach a subscriber as two
            /// separate notices.
            /// </summary>
            public void Publish(string table, IList<int> recordIds, OperationType operation)
            {
                foreach (var id in recordIds)
                    this.Publish(table, id, operation);
            }

            public bool IsRegistered(string table) => this.Subscribers.Values.Any(s => s.Item2 == table);
            public void NotificationBuffering(bool start) => this.Buffering = start;
        }

        /// <summary>
        /// xUnit creates a new test class instance for each test, so every test starts with an
        /// empty fake.
        /// </summary>
        private readonly TableSubscription service = new TableSubscription();

        [Fact]
        public void Helper_DeliversChangesOfTheSubscribedTable()
        {
            var arrived = new List<BasUpdateInfoEx>();
            var helper = new BasUpdateHelper(this.service);
            helper.Subscribe(arrived.Add, "Orders");

            // Both ids pass through the Orders subscription; the Items notice has no subscriber
            // and must not appear in the list.
            helper.Publish("Orders", new[] { 5, 6 }, OperationType.Update);
            helper.Publish("Items", 7, OperationType.Delete);

            Assert.Equal(new[] { 5, 6 }, arrived.Select(a => a.RecordId));
            Assert.All(arrived, a => Assert.Equal(OperationType.Update, a.Operation));
        }

        [Fact]
        public void Helper_DropsInvalidRequests_AndFallsBackToTheTableWithoutFilter()
        {
            var helper = new BasUpdateHelper(this.service);
            helper.Subscribe(null, "Orders");
            helper.Subscribe(i => { }, "");
            helper.Subscribe(i => { }, null, OperationType.Insert);
            helper.Subscribe(i => { }, "Orders", (Predicate<BasUpdateInfoEx>)null);
            helper.Subscribe(i => { }, "Items", i => true);
            helper.Subscribe(i => { }, "Items", OperationType.Insert);

            // Expected in order: the Orders request with a null filter becomes a plain table
            // subscription, then the Items filter and Items change subscriptions follow. The
            // requests with a null action, an empty table or a null table leave no entry.
            Assert.Equal(new[] { "table", "filter", "change" }, this.service.Subscribers.Values.Select(s => s.Item1));

            // A helper without a service must take every call without throwing, and it reports
            // that nothing was postponed.
            var detached = new BasUpdateHelper(null);
            detached.Subscribe(i => { }, "Orders");
            detached.Publish("Orders", 1, OperationType.Insert);
            detached.UnSubscribe();
            Assert.False(detached.PostponeNotification("Orders"));
            detached.Dispose();
        }

        [Fact]
        public void UnSubscribe_GivesBackOnlyItsOwnTokensOnce()
        {
            var mine = new BasUpdateHelper(this.service);
            var theirs = new BasUpdateHelper(this.service);
            mine.Subscribe(i => { }, "Orders");
            mine.Subscribe(i => { }, "Items", OperationType.Update);
            theirs.Subscribe(i => { }, "Orders");
            // The first two entries were made by mine, so these are the tokens it must give back.
            var mineTokens = this.service.Subscribers.Keys.Take(2).ToList();

            mine.UnSubscribe();
            // The repeated call must give back nothing more, so Returned holds each token once.
            mine.UnSubscribe();

            Assert.Equal(mineTokens, this.service.Returned);
            Assert.Single(this.service.Subscribers);

            // Dispose is expected to unsubscribe too, and to accept a second call.
            theirs.Dispose();
            theirs.Dispose();
            Assert.Empty(this.service.Subscribers);
        }

        [Fact]
        public void PostponeNotification_QueuesATableReloadOnlyWhileBuffering()
        {
            var helper = new BasUpdateHelper(this.service);

            // Without buffering the helper returns false and queues nothing.
            Assert.False(helper.PostponeNotification("Orders"));
            Assert.Empty(this.service.Published);

            this.service.NotificationBuffering(true);
            Assert.True(helper.PostponeNotification("Orders"));
            var queued = Assert.Single(this.service.Published);
            // The queued notice asks for the whole table to be reloaded: record id 0 and operation
            // Reload.
            Assert.Equal(("Orders", 0, OperationType.Reload), (queued.TableName, queued.RecordId, queued.Operation));
        }

        [Fact]
        public void BasUpdateData_ReadsTypedFieldsWithCaseInsensitiveKeys()
        {
            // Saved so the finally block can restore the thread's culture for later tests.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Polish culture uses a comma as its decimal separator. Reading "1,234.5" as
                // 1234.5 below therefore shows that parsing does not follow the current culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
                var data = new BasUpdateData();
                data["Count"] = "1";
                // Keys ignore case, so this overwrites "Count", and the field then reads "0".
                data["COUNT"] = "0";
                data["Text"] = "abc";
                data["Empty"] = "";
                data["Price"] = "1,234.5";
                data["Big"] = "1e3";
                data["Date"] = "2026-12-13";

                Assert.True(data.HasField("count"));
                Assert.Equal("0", data["Count"]);
                // ToInt gives 0 both for a stored "0" and for text that can't be parsed; only
                // Valid on FieldToInt tells the two apart.
                Assert.Equal((0, true), (data.ToInt("count"), data.FieldToInt("count").Valid));
                Assert.Equal((0, false), (data.ToInt("text"), data.FieldToInt("text").Valid));
                Assert.False(data.FieldToInt("missing").Valid);
                Assert.Equal(1234.5, data.FieldToDouble("price").Value);
                // Exponent notation is expected to be refused, so "1e3" is invalid rather than
                // 1000.
                Assert.False(data.FieldToDouble("big").Valid);
                Assert.Equal(new DateTime(2026, 12, 13), data.FieldToDate("date").Value);
                // An empty string still counts as a present, valid value; only a missing field is
                // invalid.
                Assert.True(data.FieldToString("empty").Valid);
                Assert.False(data.FieldToString("missing").Valid);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void FieldToBool_ReadsIntegersFirstThenWords()
        {
            var data = new BasUpdateData();
            data["two"] = "2";
            data["minus"] = "-1";
            data["zero"] = "0";
            data["word"] = "TRUE";
            data["other"] = "yes";

            // Integers are tried first, and any nonzero value means true: 2 and -1 give true, and
            // 0 gives a valid false. Words are matched ignoring case, so "TRUE" is true while
            // "yes" is neither.
            Assert.Equal(new[] { true, true, false, true }, new[] { "two", "minus", "zero", "word" }.Select(f => data.FieldToBool(f).Value));
            Assert.True(data.FieldToBool("zero").Valid);
            Assert.False(data.FieldToBool("other").Valid);
        }

        [Fact]
        public void FieldValue_IsValidFromTheConstructorButNotFromANullValue()
        {
            // Valid depends on how the value was set. The constructor marks it valid even for
            // null, but assigning null through Value leaves it invalid, while assigning "" that
            // way is valid.
            Assert.True(new FieldValue<string>(null).Valid);
            Assert.False(new FieldValue<string> { Value = null }.Valid);
            Assert.True(new FieldValue<string> { Value = "" }.Valid);
        }

        [Fact]
        public void BasUpdateInfoEx_CopiesTheNotice_AndCreatesItsPayloadOnFirstWrite()
        {
            var ids = new List<IIdentifier>();
            var info = new BasUpdateInfo { Id = 1, TableName = "Orders", RecordId = 2, Operation = OperationType.Insert, TerminalId = 3, isLocalChange = true, LegacyNotificationSource = true, ListID = ids };
            var notice = new BasUpdateInfoEx(info);

            // Every header field, including both flags, is copied from the plain notice.
            Assert.Equal((1, "Orders", 2, OperationType.Insert, 3, true, true), (notice.Id, notice.TableName, notice.RecordId, notice.Operation, notice.TerminalId, notice.isLocalChange, notice.LegacyNotificationSource));
            // The identifier list is shared rather than copied, so the very same instance is
            // expected.
            Assert.Same(ids, notice.ListID);
            Assert.False(notice.HasData());
            // Before any write there is no payload, yet reads still answer: a null field, 0 from
            // ToInt and an invalid bool.
            Assert.Null(notice["Amount"]);
            Assert.Equal(0, notice.ToInt("Amount"));
            Assert.False(notice.FieldToBool("Amount").Valid);

            // The first write through the indexer creates the payload; from then on HasData is
            // true and lookups ignore case.
            notice["Amount"] = "12";

            Assert.True(notice.HasData());
            Assert.True(notice.HasField("AMOUNT"));
            Assert.Equal(12, notice.FieldToInt("amount").Value);
        }
    }
}
