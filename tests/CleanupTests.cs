/*
 * Tests three helpers: the static memory-cleanup settings and counter, the request buffer's
 * wait-until-quiet task, and the collection of operation statuses. The memory test changes
 * settings shared by the whole process. It saves them first, restores them in finally, and also
 * carries out the request it leaves pending. Status is a minimal status whose only varying part is
 * its category.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Sage.PL.App.Interfaces.Enums;
using Sage.PL.App.Interfaces.Operations;
using Xunit;

namespace Sage.PL.App.Interfaces.Tests
{
    public class CleanupTests
    {
        private class Status : IOperationStatus
        {
            public Status(StatusCategory category) { this.Category = category; }
            public int Code => 0;
            public StatusCategory Category { get; }
            public string Message => null;
            public object Context => null;
        }

        [Fact]
        public void MemoryCleanup_IntervalFallsBack_AndTheThresholdEscalates()
        {
            var interval = MemoryCleanupHelper.FullCleanupInterval;
            var threshold = MemoryCleanupHelper.FullCleanupThreshold;
            try
            {
                // An interval of 50 is refused and reads back as the 2000 fallback, while 100 is
                // kept.
                MemoryCleanupHelper.FullCleanupInterval = 50;
                Assert.Equal(2000, MemoryCleanupHelper.FullCleanupInterval);
                MemoryCleanupHelper.FullCleanupInterval = 100;
                Assert.Equal(100, MemoryCleanupHelper.FullCleanupInterval);

                // Without custom requests nothing is collected, so the request stays visible.
                MemoryCleanupHelper.UseCustomGCCollectRequests = false;
                // With the threshold at 2, the first two Collect calls only count. The third goes
                // past the threshold, raises the full-cleanup request and resets the counter to 0.
                MemoryCleanupHelper.FullCleanupThreshold = 2;
                MemoryCleanupHelper.Collect();
                MemoryCleanupHelper.Collect();
                Assert.False(MemoryCleanupHelper.FullCleanupRequested);
                MemoryCleanupHelper.Collect();
                Assert.True(MemoryCleanupHelper.FullCleanupRequested);
                Assert.Equal(0, MemoryCleanupHelper.FullCleanupCounter);
            }
            finally
            {
                // The pending request is carried out, which clears it.
                MemoryCleanupHelper.UseCustomGCCollectRequests = true;
                MemoryCleanupHelper.AfterFrameClosed();
                MemoryCleanupHelper.FullCleanupInterval = interval;
                MemoryCleanupHelper.FullCleanupThreshold = threshold;
            }
        }

        [Fact]
        public async Task Accumulate_EndsAfterOneQuietStep_AndAtOnceForZero()
        {
            var buffer = new RequestBuffer();
            // A zero wait must end promptly; the 5-second delay only bounds the test if it does
            // not.
            var zero = buffer.Accumulate(TimeSpan.Zero);
            Assert.Same(zero, await Task.WhenAny(zero, Task.Delay(5000)));

            var watch = Stopwatch.StartNew();
            // Registering every 50 ms for 1.5 s keeps the 500 ms wait open. Once registering
            // stops, the task ends after one quiet step, so the total reaches at least 1800 ms.
            Task waiting = buffer.Accumulate(TimeSpan.FromMilliseconds(500));
            while (watch.ElapsedMilliseconds < 1500)
            {
                buffer.Register();
                await Task.Delay(50);
            }
            Assert.False(waiting.IsCompleted);
            Assert.Same(waiting, await Task.WhenAny(waiting, Task.Delay(10000)));
            Assert.True(watch.ElapsedMilliseconds >= 1800);
        }

        [Fact]
        public void OperationStatuses_IgnoreNull_AndCountSuccessOnlyInCount()
        {
            var statuses = new OperationStatusAggregate();

            statuses.Add(null);
            statuses.Add(new Status(StatusCategory.Success));
            statuses.Add(new Status(StatusCategory.Warning));
            statuses.Add(new Status(StatusCategory.Error));
            statuses.Add(new Status(StatusCategory.Error));

            // The null is skipped, so Count is 4. The success counts only toward Count, and the
            // tallies are one warning and two errors.
            Assert.Equal((4, 1, 2), (statuses.Count, statuses.Warnings, statuses.Errors));
            Assert.Equal(StatusCategory.Success, statuses.Status[0].Category);
        }
    }
}
