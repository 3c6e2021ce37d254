// The phone's stand-in: the platform services Xamarin.Forms asks a phone for, and the phone's
// main thread (one queue of work, pumped by the Screen after each command).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Platform
    {
        static bool ready;
        internal static readonly MainQueue Queue = new MainQueue();
        internal static TextWriter Output = Console.Out;

        /// <summary>How long the phone waits for more work after a command before showing the screen.</summary>
        public static TimeSpan Settle { get; set; } = TimeSpan.FromMilliseconds(300);

        /// <summary>True once the app has asked to quit.</summary>
        public static bool QuitRequested { get; internal set; }

        public static void Init()
        {
            if (ready)
                return;
            ready = true;
            Xamarin.Forms.Device.PlatformServices = new Services();
            Xamarin.Forms.Device.Info = new Info();
            Xamarin.Forms.Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }

        sealed class Info : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        sealed class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        sealed class Services : IPlatformServices
        {
            static readonly HashSet<Timer> timers = new HashSet<Timer>();
            // Default, Micro, Small, Medium, Large, Body, Header, Title, Subtitle, Caption
            static readonly double[] sizes = { 14, 10, 12, 16, 20, 14, 22, 24, 18, 12 };

            public bool IsInvokeRequired => false;
            public string RuntimePlatform => Xamarin.Forms.Device.Android;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public Ticker CreateTicker() => new PhoneTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => GetMD5Hash(input);
            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => sizes[(int)size % sizes.Length];
            public Color GetNamedColor(string name) => Color.Default;
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("the phone keeps no isolated storage");
            public void OpenUriAction(Uri uri) => Output.WriteLine("OPEN " + uri);
            public void QuitApplication() => QuitRequested = true;
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

            // Before the first Screen, the main thread is whoever calls; after, work waits for the pump.
            public void BeginInvokeOnMainThread(Action action)
            {
                if (Queue.MainThread == null)
                    action();
                else
                    Queue.Add(action, false);
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Queue.Add(() =>
                {
                    if (callback())
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else
                        lock (timers) { timers.Remove(timer); timer.Dispose(); }
                }, true));
                lock (timers) timers.Add(timer);
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }
        }

        // Animations jump a second ahead on each tick, so they end almost at once.
        sealed class PhoneTicker : Ticker
        {
            Timer timer;
            int pending;

            protected override void EnableTimer() => timer = new Timer(_ =>
            {
                if (Interlocked.Exchange(ref pending, 1) == 0)
                    Queue.Add(() => { pending = 0; SendSignals(1000); }, true);
            }, null, 16, 16);

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }

    /// <summary>The phone's main thread: a queue of work that the Screen pumps on its own thread.</summary>
    sealed class MainQueue : SynchronizationContext
    {
        readonly object gate = new object();
        readonly Queue<Action> work = new Queue<Action>();
        DateTime lastWork;
        internal Thread MainThread;

        public override SynchronizationContext CreateCopy() => this;
        public override void Post(SendOrPostCallback d, object state) => Add(() => d(state), false);

        public override void Send(SendOrPostCallback d, object state)
        {
            if (MainThread == null || Thread.CurrentThread == MainThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Add(() => { try { d(state); } finally { done.Set(); } }, false);
                done.Wait();
            }
        }

        // Quiet work (timers, animation ticks) runs when pumped but does not hold the screen back.
        internal void Add(Action action, bool quiet)
        {
            lock (gate)
            {
                work.Enqueue(action);
                if (!quiet)
                    lastWork = DateTime.UtcNow;
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs queued work on this thread until none came for the settle time (at most 10 s in all).</summary>
        internal void RunUntilIdle(Action<Exception> onError, TimeSpan settle)
        {
            var prev = Current;
            SetSynchronizationContext(this);
            MainThread = Thread.CurrentThread;
            DateTime start;
            lock (gate)
                start = lastWork = DateTime.UtcNow;
            try
            {
                while (true)
                {
                    Action next;
                    lock (gate)
                    {
                        var left = lastWork + settle - DateTime.UtcNow;
                        if ((work.Count == 0 && left <= TimeSpan.Zero) || DateTime.UtcNow - start > TimeSpan.FromSeconds(10))
                            return;
                        if (work.Count == 0)
                        {
                            Monitor.Wait(gate, left);
                            continue;
                        }
                        next = work.Dequeue();
                    }
                    try { next(); }
                    catch (Exception e) { onError(e); }
                }
            }
            finally
            {
                SetSynchronizationContext(prev);
            }
        }
    }
}
