/*
 * Runs a callback repeatedly using tasks. After dueTime milliseconds it starts the callback with
 * the given state on the thread pool, then again every period milliseconds, until Dispose cancels
 * the token the class inherits from CancellationTokenSource.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.Helpers
{
    public sealed class Timer : CancellationTokenSource, IDisposable
    {
        TimerCallback _callback;
        object _state;
        int _dueTime, _period;

        public Timer(TimerCallback callback, object state, int dueTime, int period)
        {
            _callback = callback;
            _state = state;
            _dueTime = dueTime;
            _period = period;

            SetTimer();
        }

        private void SetTimer()
        {
            // Because of OnlyOnRanToCompletion, cancelling during the first delay skips the loop
            // entirely. The callback and state reach the loop as the continuation's state tuple.
            Task.Delay(_dueTime, Token).ContinueWith(async (t, s) =>
            {
                var tuple = (Tuple<TimerCallback, Object>)s;

                while (true)
                {
                    if (IsCancellationRequested)
                        break;

                    // The callback is started but not awaited, so a slow callback can overlap the
                    // next tick. Cancellation is checked only between waits, and the period delay
                    // does not watch the token.
                    Task.Factory.StartNew(() => tuple.Item1(tuple.Item2));
                    await Task.Delay(_period);
                }
            }, Tuple.Create(_callback, _state),
                CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion | TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Stops the timer by cancelling the token, and the loop exits at its next check.
        /// </summary>
        public new void Dispose()
        {
            Cancel();
        }
    }
}
