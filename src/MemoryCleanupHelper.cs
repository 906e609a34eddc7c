/*
 * Throttles garbage collection requests. Ordinary calls run a plain GC.Collect, while full
 * cleanups go through a RequestBuffer so that a burst of requests produces one delayed, forced,
 * compacting collection. All of this state is static and shared by every caller.
 */
using System;
using System.Runtime;

namespace Sage.PL.App.Interfaces
{
    public class MemoryCleanupHelper
    {
        public static bool FullCleanupRequested { get; private set; } = false;

        public static int FullCleanupThreshold { get; set; } = DefaultThreshold;

        public static int FullCleanupCounter { get; private set; } = 0;

        public static bool UseCustomGCCollectRequests { get; set; } = true;

        private const int DefaultInterval = 2000;

        private const int DefaultThreshold = 8;

        private static int fullCleanupInterval_ = DefaultInterval;

        private static RequestBuffer cleanupRequests_ = null;

        private static bool Collecting { get; set; } = false;

        public static void RequestFullCleanup()
        {
            FullCleanupRequested = true;
            FullCleanupCounter = 0;
        }

        public static void Collect(bool fullCleanup = false)
        {
            // With threshold 8, calls one to eight raise the counter to 8 and the ninth makes it
            // 9, which requests a full cleanup and resets the counter. The counter advances only
            // when fullCleanup is false and the threshold is positive.
            if ((true == fullCleanup) || ((0 < FullCleanupThreshold) && (FullCleanupThreshold < ++FullCleanupCounter))) {
                RequestFullCleanup();
            }

            _Collect();
        }

        public static void AfterFrameClosed()
        {
            _Collect();
        }

        /// <summary>
        /// Values under 100 fall back to the 2000 ms default, so 50 becomes 2000 while 100 is kept.
        /// </summary>
        public static int FullCleanupInterval { get { return fullCleanupInterval_; } set { fullCleanupInterval_ = (value < 100) ? DefaultInterval : value; } }

        private static RequestBuffer CleanupRequests { get { if (null == cleanupRequests_) { cleanupRequests_ = new RequestBuffer(); } return cleanupRequests_; } }

        private static void _Collect()
        {
            if (false == UseCustomGCCollectRequests)
            {
                return;
            }

            if (true == FullCleanupRequested)
            {
                try
                {
                    // The finally block clears the request even on this early return, so a request
                    // made while a collection runs is dropped, not queued.
                    if (true == Collecting)
                    {
                        return;
                    }

                    // Only the first registration since the last Reset schedules the delayed work;
                    // later ones just raise the count, which keeps Accumulate waiting.
                    if (1 == CleanupRequests.Register()) {
                        
                        TimeSpan interval = TimeSpan.FromMilliseconds(FullCleanupInterval);

                        CleanupRequests.Accumulate(interval).ContinueWith(t =>
                        {
                            try
                            {
                                Collecting = true;

                                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce; // na nastepny tylko raz

                                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true, true);

                                GC.WaitForPendingFinalizers();

                                // The second pass reclaims objects whose finalizers ran in
                                // between.
                                GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true, true);

                                CleanupRequests.Reset();
                            }
                            finally
                            {
                                Collecting = false;
                            }
                        });
                    }
                }
                finally
                {
                    FullCleanupRequested = false;
                }
            }
            else if (false == Collecting && 0 == CleanupRequests.Requests)
            {
                // A plain collection runs only when no full cleanup is pending or running.
                GC.Collect();
            }
        }
    }
}
