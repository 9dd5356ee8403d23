// Stands in for the phone's main thread and Xamarin.Forms' Android platform services: a single-threaded
// loop (queued work, timers, the SynchronizationContext that async continuations return to), the
// IPlatformServices, ticker, device info and system resources that Forms.Init installs on a phone.
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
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
    sealed class Loop
    {
        public static readonly Loop Main = new Loop();   // the phone's one main thread, shared by every PhoneHost in a process
        static readonly AsyncLocal<App> owner = new AsyncLocal<App>();   // the start of the app that a piece of async work belongs to
        readonly Queue<Action> queue = new Queue<Action>();
        readonly List<(DateTime due, TimeSpan every, Func<bool> tick)> timers = new List<(DateTime, TimeSpan, Func<bool>)>();
        readonly AutoResetEvent signal = new AutoResetEvent(false);
        public Thread Thread;
        public Action AfterEach;
        App app;
        DateTime last;

        static readonly HttpEvents requests = new HttpEvents();

        // Counts each start's HTTP requests in flight, from HttpClient's own telemetry, which it writes where the app
        // sends a request and where the request ends.
        sealed class HttpEvents : EventListener
        {
            protected override void OnEventSourceCreated(EventSource source)
            {
                if (source.Name == "System.Net.Http") EnableEvents(source, EventLevel.Informational);
            }

            protected override void OnEventWritten(EventWrittenEventArgs e)
            {
                if ((e.EventName == "RequestStart" || e.EventName == "RequestStop") && owner.Value is App a)
                {
                    Interlocked.Add(ref a.Http, e.EventName == "RequestStart" ? 1 : -1);
                    a.Touch();
                }
            }
        }

        // One start of the app: its async operations and requests are counted apart, and what it posts once it
        // has ended is dropped, as nothing of an app's old process runs after the phone starts it again.
        sealed class App : SynchronizationContext
        {
            readonly Loop loop;
            public int Ops, Http;
            public bool Ended;
            public App(Loop loop) { this.loop = loop; }
            public override void Post(SendOrPostCallback d, object state) { if (!Ended) loop.Enqueue(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state)
            {
                if (Thread.CurrentThread == loop.Thread) { d(state); return; }
                var done = new ManualResetEventSlim();
                loop.Enqueue(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
            public override SynchronizationContext CreateCopy() => this;
            public override void OperationStarted() => Interlocked.Increment(ref Ops);
            public override void OperationCompleted() { Interlocked.Decrement(ref Ops); Touch(); }
            public void Touch() { loop.last = DateTime.UtcNow; loop.signal.Set(); }
        }

        public void Enqueue(Action a)
        {
            lock (queue) { queue.Enqueue(a); last = DateTime.UtcNow; }
            signal.Set();
        }

        public void Reset()
        {
            lock (queue) { queue.Clear(); timers.Clear(); }
            if (app != null) app.Ended = true;
            app = new App(this);
        }

        public void AddTimer(TimeSpan every, Func<bool> tick)
        {
            lock (queue) timers.Add((DateTime.UtcNow + every, every, tick));
        }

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
            var old = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(app);
            owner.Value = app;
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
                    bool pending = Volatile.Read(ref app.Ops) > 0 && !dialogOpen() && quiet < TimeSpan.FromSeconds(1.5);
                    if (!soonTimer && Volatile.Read(ref app.Http) <= 0 && !pending && quiet > TimeSpan.FromMilliseconds(80)) return;
                    if (now - start > cap) { Console.WriteLine($"[host] still busy after {cap.TotalSeconds:0} s"); return; }
                    signal.WaitOne(10);
                }
            }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
        }
    }

    sealed class PlatformServices : IPlatformServices
    {
        readonly Loop loop;
        readonly Action quit;
        public PlatformServices(Loop loop, Action quit) { this.loop = loop; this.quit = quit; }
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
        public void QuitApplication() => quit();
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
