// Stands in for the phone's main thread and Xamarin.Forms' Android platform services: a single-threaded
// loop (queued work, timers, the SynchronizationContext that async continuations return to), the
// IPlatformServices, ticker, device info and system resources that Forms.Init installs on a phone.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EvnoTro.Host
{
    sealed class Loop : SynchronizationContext
    {
        public static readonly Loop Main = new Loop();   // the phone's one main thread, shared by every PhoneHost in a process
        readonly Queue<Action> queue = new Queue<Action>();
        readonly List<(DateTime due, TimeSpan every, Func<bool> tick)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();
        readonly AutoResetEvent signal = new AutoResetEvent(false);
        public Thread Thread;
        public Action AfterEach;
        int ops;
        DateTime last;
        static int http;

        static Loop()   // counts HTTP requests in flight, through the handler's own diagnostics
        {
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(l =>
            {
                if (l.Name == "HttpHandlerDiagnosticListener")
                    l.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        if (e.Key == "System.Net.Http.Request") Interlocked.Increment(ref http);
                        else if (e.Key == "System.Net.Http.Response") Interlocked.Decrement(ref http);
                    }), n => n == "System.Net.Http.Request" || n == "System.Net.Http.Response");
            }));
        }

        public void Enqueue(Action a)
        {
            lock (queue) { queue.Enqueue(a); last = DateTime.UtcNow; }
            signal.Set();
        }

        public void Reset()
        {
            lock (queue) { queue.Clear(); timers.Clear(); }
            ops = http = 0;
        }

        public void AddTimer(TimeSpan every, Func<bool> tick)
        {
            lock (queue) timers.Add((DateTime.UtcNow + every, every, tick));
        }

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state));
        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread) { d(state); return; }
            var done = new ManualResetEventSlim();
            Enqueue(() => { try { d(state); } finally { done.Set(); } });
            done.Wait();
        }
        public override SynchronizationContext CreateCopy() => this;
        public override void OperationStarted() => Interlocked.Increment(ref ops);
        public override void OperationCompleted() { Interlocked.Decrement(ref ops); last = DateTime.UtcNow; signal.Set(); }

        Action Next()
        {
            lock (queue)
            {
                if (queue.Count > 0) return queue.Dequeue();
                var now = DateTime.UtcNow;
                int i = timers.FindIndex(t => t.due <= now);
                if (i < 0) return null;
                var t = timers[i];
                timers.RemoveAt(i);
                return () => { if (t.tick()) AddTimer(t.every, t.tick); };
            }
        }

        // Runs queued work until idle: nothing queued or due, no HTTP request in flight, no async void
        // handler pending (unless a dialog waits for an answer or it has been quiet for 1.5 s), and nothing new
        // for a short quiet window. Gives up after `cap`.
        public void RunUntilIdle(Func<bool> dialogOpen, TimeSpan cap)
        {
            var old = Current;
            SetSynchronizationContext(this);
            Thread = Thread.CurrentThread;
            var start = DateTime.UtcNow;
            last = start;
            try
            {
                while (true)
                {
                    var a = Next();
                    if (a != null)
                    {
                        try { a(); } catch (Exception e) { PhoneHost.Crash(e); }
                        try { AfterEach?.Invoke(); } catch (Exception e) { PhoneHost.Crash(e); }
                        last = DateTime.UtcNow;
                        continue;
                    }
                    var now = DateTime.UtcNow;
                    var quiet = now - last;
                    bool soonTimer;
                    lock (queue) soonTimer = timers.Any(t => t.due - now < TimeSpan.FromMilliseconds(150));
                    bool pending = Volatile.Read(ref ops) > 0 && !dialogOpen() && quiet < TimeSpan.FromSeconds(1.5);
                    if (!soonTimer && Volatile.Read(ref http) <= 0 && !pending && quiet > TimeSpan.FromMilliseconds(80)) return;
                    if (now - start > cap) { Console.WriteLine($"[host] still busy after {cap.TotalSeconds:0} s"); return; }
                    signal.WaitOne(10);
                }
            }
            finally { SetSynchronizationContext(old); }
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> next;
            public Observer(Action<T> next) { this.next = next; }
            public void OnNext(T value) => next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }

    sealed class PlatformServices : IPlatformServices
    {
        readonly Loop loop;
        public PlatformServices(Loop loop) { this.loop = loop; }
        public bool IsInvokeRequired => Thread.CurrentThread != loop.Thread;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => loop.Enqueue(action);
        public Ticker CreateTicker() => new LoopTicker(loop);
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Caption => 12, NamedSize.Header => 96, NamedSize.Title => 24, NamedSize.Subtitle => 16, _ => 14
        };
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
        public void OpenUriAction(Uri uri) => Console.WriteLine("[device] open " + uri);
        public void StartTimer(TimeSpan interval, Func<bool> callback) => loop.AddTimer(interval, callback);
        public void QuitApplication() => Console.WriteLine("[device] quit");
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));
    }

    // Animations finish at once: each step of the ticker jumps every running animation to its end.
    sealed class LoopTicker : Ticker
    {
        readonly Loop loop;
        bool on;
        public LoopTicker(Loop loop) { this.loop = loop; }
        protected override void EnableTimer() { on = true; loop.Enqueue(Step); }
        protected override void DisableTimer() => on = false;
        void Step() { if (!on) return; SendFinish(); if (on) loop.Enqueue(Step); }
    }

    sealed class PhoneInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    sealed class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
