// Stand-in for the phone's UI thread: one thread that runs all app code, and the
// SynchronizationContext that brings awaits back to it.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace Phone
{
    public sealed class UiThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;
        readonly Stopwatch idle = Stopwatch.StartNew();
        int running;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        public bool IsCurrent => Thread.CurrentThread == thread;

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                Interlocked.Exchange(ref running, 1);
                try { action(); }
                catch (Exception e) { Console.Error.WriteLine("UNHANDLED " + e); }
                finally { idle.Restart(); Interlocked.Exchange(ref running, 0); }
            }
        }

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => { d(state); return 0; });

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs f on the UI thread and waits for its result.</summary>
        public T Invoke<T>(Func<T> f)
        {
            if (IsCurrent)
                return f();
            var done = new TaskCompletionSource<T>();
            queue.Add(() => { try { done.SetResult(f()); } catch (Exception e) { done.SetException(e); } });
            return done.Task.GetAwaiter().GetResult();
        }

        public void Invoke(Action a) => Invoke(() => { a(); return 0; });

        /// <summary>Waits until no queued work has arrived for quiet, or for limit at the most.</summary>
        public void Settle(TimeSpan quiet, TimeSpan limit)
        {
            var total = Stopwatch.StartNew();
            while (total.Elapsed < limit)
            {
                if (queue.Count == 0 && Volatile.Read(ref running) == 0 && idle.Elapsed >= quiet)
                    return;
                Thread.Sleep(20);
            }
        }
    }
}
