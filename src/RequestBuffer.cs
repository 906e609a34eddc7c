/*
 * Counts pending requests atomically and offers a quiet-period wait that finishes once no new
 * request arrives during a whole delay.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Sage.PL.App.Interfaces
{
    public class RequestBuffer
    {
        int requests_;

        public int Requests => requests_;

        public int Register()
        {
            return Interlocked.Increment(ref requests_); // wszystkie requesty opoznione
        }

        public void Reset()
        {
            Interlocked.Exchange(ref requests_, 0); // zerujemy requesty, poniewaz wszystkie juz zrealizowane
        }

        public Task Accumulate(TimeSpan delay)
        {
            return Task.Run(async () =>
            {
                if (TimeSpan.Zero != delay)
                {
                    int previous = 0;

                    // With a 2000 ms delay and registrations at 0 and 1500 ms, the first wait sees
                    // the count change and repeats, and the second sees none, so the task ends
                    // after about 4000 ms. A zero delay completes at once.
                    do
                    {
                        previous = requests_;

                        await Task.Delay(delay);

                    } while (previous != requests_);
                }
            });
        }
    }
}
