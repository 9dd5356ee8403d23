// Stands in for the phone that runs EvnoTro and for Xamarin.Forms' Android renderer (DESIGN.md "Start").
// Session convention (the sign-in stand-in): stubs/Host/session.json is a flat JSON object of Settings keys
// (SessionBaseURI, App, SessionUserItem, Language, EnterpriseName, ...). Before the app starts each value is
// written into the phone's Preferences file (LocalApplicationData/preferences.json): strings as they are,
// true/false as "True"/"False", other values (objects, numbers) as their JSON text. "http://backend" in a value
// stands for the Backend: when SessionBaseURI starts with it, the Host starts the Backend in-process on the data
// folder and puts its address (http://127.0.0.1:PORT) in place of the placeholder in every value, so every base
// URL the session names (MiteRenBaseURL too) points at this machine; otherwise no Backend starts (Backend is null).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using EvnoTro.Backend;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace EvnoTro.Host
{
    public static class Repo
    {
        public static string Root { get; } = Path.GetFullPath(typeof(Repo).Assembly
            .GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "RepoRoot").Value);
    }

    public sealed partial class PhoneHost : IDisposable
    {
        static readonly TimeSpan Cap = TimeSpan.FromSeconds(20);
        readonly string dataFolder, sessionFile, storage;
        readonly StringWriter output = new StringWriter();
        readonly TextWriter writer;
        readonly Loop loop = Loop.Main;
        readonly List<object> dialogs = new List<object>();
        string oldHome;
        TextWriter oldOut;
        List<Page> shown = new List<Page>();
        VisualElement focused;
        bool closed;
        const string Closed = "the app has closed; starting it again signs in";

        public BackendServer Backend { get; private set; }

        public PhoneHost(string dataFolder = null, string sessionFile = null)
        {
            this.dataFolder = dataFolder ?? Path.Combine(Repo.Root, "stubs", "Backend", "data");
            this.sessionFile = sessionFile ?? Path.Combine(Repo.Root, "stubs", "Host", "session.json");
            storage = Directory.CreateTempSubdirectory("phone-").FullName;
            writer = TextWriter.Synchronized(output);
        }

        public string Start()
        {
            oldHome = Environment.GetEnvironmentVariable("HOME");
            Environment.SetEnvironmentVariable("HOME", storage);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            foreach (var d in new[] { "Documents", ".local/share", ".config" }) Directory.CreateDirectory(Path.Combine(storage, d));
            oldOut = Console.Out;
            Console.SetOut(writer);
            SignIn();
            Xamarin.Essentials.Geolocation.LastKnownLocation = null;
            loop.Reset();
            loop.AfterEach = Track;
            Device.PlatformServices = new PlatformServices(loop, Close);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (p, a) => Open(a));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (p, a) => Open(a));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (p, a) => Open(a));
            loop.Enqueue(Launch);
            return Settle();
        }

        public string Run(string command)
        {
            loop.Enqueue(() => Execute(command.Trim()));
            return Settle();
        }

        string Settle()
        {
            loop.RunUntilIdle(() => dialogs.Count > 0, Cap);
            lock (writer)
            {
                var s = output.ToString();
                output.GetStringBuilder().Clear();
                return s;
            }
        }

        void SignIn()
        {
            using var doc = JsonDocument.Parse(File.ReadAllText(sessionFile));
            var values = doc.RootElement.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.ValueKind switch
            {
                JsonValueKind.String => p.Value.GetString(),
                JsonValueKind.True => "True",
                JsonValueKind.False => "False",
                _ => p.Value.GetRawText()
            });
            if (values.TryGetValue("SessionBaseURI", out var uri) && uri.StartsWith(BackendServer.Placeholder))
            {
                Backend = new BackendServer(dataFolder);
                foreach (var k in values.Keys.ToList()) values[k] = values[k].Replace(BackendServer.Placeholder, Backend.BaseUri.TrimEnd('/'));
            }
            File.WriteAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "preferences.json"),
                JsonSerializer.Serialize(values));
        }

        // As Android does: load the app, find the activity marked MainLauncher and run its start lifecycle.
        void Launch()
        {
            var app = Assembly.Load("Haulage");
            LoadAll(app, new HashSet<string>());
            Type[] types;
            try { types = app.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var main = types.First(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            ((Android.App.Activity)Activator.CreateInstance(main)).Create(null);
        }

        static void LoadAll(Assembly a, HashSet<string> seen)
        {
            foreach (var r in a.GetReferencedAssemblies())
                if (seen.Add(r.Name))
                    try { LoadAll(Assembly.Load(r), seen); } catch { }
        }

        internal static void Crash(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            var at = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine($"[host] unhandled {e.GetType().Name}: {e.Message} {at}".TrimEnd());
        }

        // What a renderer does when the shown page changes: Disappearing for pages that went, Appearing for new ones.
        void Track()
        {
            var main = Application.Current?.MainPage;
            if (main != null) foreach (var p in new[] { main }.Concat(main.Navigation.ModalStack).SelectMany(Pages)) p.IsPlatformEnabled = true;
            var now = Chain();
            if (now.SequenceEqual(shown)) return;
            foreach (var p in Enumerable.Reverse(shown).Where(p => !now.Contains(p))) p.SendDisappearing();
            foreach (var p in now.Where(p => !shown.Contains(p))) p.SendAppearing();
            shown = now;
        }

        // As Android ends the app's activity (Application.Quit): its pages go, and nothing is shown until the next start.
        void Close()
        {
            closed = true;
            Console.WriteLine("[device] " + Closed);
        }

        // The shown pages: the top modal page (else the main page) down to the current child of each container.
        List<Page> Chain()
        {
            var chain = new List<Page>();
            var main = Application.Current?.MainPage;
            if (main == null || closed) return chain;
            var modal = main.Navigation.ModalStack;
            for (Page p = modal.Count > 0 ? modal[modal.Count - 1] : main; p != null && !chain.Contains(p);)
            {
                chain.Add(p);
                p = p is IPageContainer<Page> c ? c.CurrentPage : p is FlyoutPage f ? f.Detail : null;
            }
            return chain;
        }

        static IEnumerable<Page> Pages(Page p) => new[] { p }.Concat((p is NavigationPage n ? n.Navigation.NavigationStack
            : p is MultiPage<Page> m ? (IEnumerable<Page>)m.Children : p is FlyoutPage f ? new[] { f.Flyout, f.Detail } : new Page[0]).Where(c => c != null && c != p).SelectMany(Pages));

        Page Leaf => Chain().LastOrDefault();

        void Open(object dialog)
        {
            dialogs.Add(dialog);
            Console.WriteLine(DialogLine(dialog));
        }

        static string DialogLine(object d)
        {
            string Head(string kind, string title, string message) => $"[{kind}] " + string.Join(": ", new[] { title, message?.Trim() }.Where(s => !string.IsNullOrEmpty(s)));
            string Buttons(params string[] b) => string.Concat(b.Where(x => x != null).Select(x => $" [{x}]"));
            return d switch
            {
                AlertArguments a => Head("alert", a.Title, a.Message) + Buttons(a.Accept, a.Cancel),
                ActionSheetArguments s => Head("actionsheet", s.Title, null) + Buttons(s.Buttons.Append(s.Destruction).Append(s.Cancel).ToArray()),
                PromptArguments p => Head("prompt", p.Title, p.Message) + Buttons(p.Accept, p.Cancel),
                _ => ""
            };
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic)?.Invoke(MessagingCenter.Instance, null);
            loop.Reset();
            Backend?.Dispose();
            if (oldOut != null) Console.SetOut(oldOut);
            if (oldHome != null) Environment.SetEnvironmentVariable("HOME", oldHome);
            try { Directory.Delete(storage, true); } catch { }
        }
    }
}
