// Stand-in for the phone's UI thread: one thread that runs all app code, and the
// SynchronizationContext that brings awaits back to it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
            DiagnosticListener.AllListeners.Subscribe(new NetworkWatch());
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

        /// <summary>
        /// Waits until no request is on the network and no queued work has arrived for quiet, or
        /// for limit at the most.
        /// </summary>
        public void Settle(TimeSpan quiet, TimeSpan limit)
        {
            var total = Stopwatch.StartNew();
            while (total.Elapsed < limit)
            {
                if (Volatile.Read(ref NetworkWatch.InFlight) > 0)
                    idle.Restart();
                else if (queue.Count == 0 && Volatile.Read(ref running) == 0 && idle.Elapsed >= quiet)
                    return;
                Thread.Sleep(20);
            }
        }

        /// <summary>Counts HttpClient requests that have not been answered yet.</summary>
        sealed class NetworkWatch : IObserver<DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public static int InFlight;

            public void OnNext(DiagnosticListener listener)
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                    listener.Subscribe(this);
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.Request")
                    Interlocked.Increment(ref InFlight);
                else if (e.Key == "System.Net.Http.Response")
                    Interlocked.Decrement(ref InFlight);
            }

            public void OnCompleted() { }

            public void OnError(Exception error) { }
        }
    }
}
