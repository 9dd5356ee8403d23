// Stand-in for Mono.Android's application surface (Android.App, Android.Content, Android.OS, Android.Net,
// Android.Provider and the namespaces 002/Droid imports): what the app's Droid files and its MainActivity call.
// Start: the Host finds the class marked [Activity(MainLauncher = true)], creates it and calls
// Activity.Create(null) (internal, InternalsVisibleTo Host), which runs OnCreate as Android would.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Host")]

namespace Android.Content
{
    public abstract class Context
    {
        public abstract string PackageName { get; }
        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();

        // Off a phone there is no other activity to start: it is shown as the line a device would print.
        public virtual void StartActivity(Intent intent) => Console.WriteLine($"[device] start activity {intent.Action} {intent.Data}");
    }

    public class Intent
    {
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public string Action { get; }
        public Android.Net.Uri Data { get; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Mcc = 1, Mnc = 2, Locale = 4, Touchscreen = 8, Keyboard = 16, KeyboardHidden = 32, Navigation = 64,
        Orientation = 128, ScreenLayout = 256, UiMode = 512, ScreenSize = 1024, SmallestScreenSize = 2048,
        Density = 4096, LayoutDirection = 8192
    }

    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, User = 2, Behind = 3, Sensor = 4, Nosensor = 5, Locked = 14 }
}

namespace Android.Content.Res
{
    public sealed class Resources { }
}

namespace Android.OS
{
    public sealed class Bundle { }
}

namespace Android.Net
{
    public sealed class Uri
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
    }
}

namespace Android.App
{
    using Android.Content;
    using Android.OS;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        readonly string packageName;
        internal Application(string packageName) { this.packageName = packageName; }
        public override string PackageName => packageName;

        // The application's context; set when the first activity is created.
        public static Context Context { get; private set; }

        internal static void Started(Activity activity) => Context ??= new Application(activity.PackageName);
    }

    public class Activity : Context
    {
        public override string PackageName => GetType().Assembly.GetName().Name.ToLowerInvariant();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        // What Android does when it starts this activity.
        internal void Create(Bundle savedInstanceState)
        {
            Application.Started(this);
            OnCreate(savedInstanceState);
        }
    }
}

namespace Android.Views
{
    public sealed class ViewGroup { }
}

namespace Android.Widget
{
    public sealed class TextView { }
}
