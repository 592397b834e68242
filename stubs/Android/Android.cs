// Stand-in of the Android API that the head calls (no Android here): the activity, its bundle and
// attribute, the share intent and its chooser, the display size and the device locale. The phone
// behind it (StandIn.Phone) shows what an activity starts and ends the run when it finishes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using StandIn;

namespace Android.OS
{
    public interface IParcelable { }

    public class Bundle { }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The stand-in has no resources, so there are no ids to update.
        public static void UpdateIdValues() { }
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        // A 1080 x 2340 phone at 420 dpi: 411 x 891 device-independent units.
        public Util.DisplayMetrics DisplayMetrics { get; } = new Util.DisplayMetrics { WidthPixels = 1080, HeightPixels = 2340, Density = 2.625f };
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Net
{
    public sealed class Uri : IParcelable
    {
        readonly string _text;
        Uri(string text) { _text = text; }

        public static Uri Parse(string text) => new Uri(text);

        // The file a file:// address names, else null.
        public string Path => System.Uri.TryCreate(_text, UriKind.Absolute, out var u) && u.IsFile ? u.LocalPath : null;

        public override string ToString() => _text;
    }
}

namespace Android.Content
{
    public class Intent : IParcelable
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(string action) { Action = action; }

        public string Action { get; }
        public string Type { get; private set; }

        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) { _extras[name] = value; return this; }
        public Intent PutExtra(string name, IParcelable value) { _extras[name] = value; return this; }
        public object GetExtra(string name) => _extras.TryGetValue(name, out var v) ? v : null;

        // The phone's share sheet: it lets the user pick the app that receives the target.
        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity
    {
        public Resources Resources { get; } = new Resources();
        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        // Android creates the activity; the stand-in's launcher calls this.
        internal void Create(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        public void StartActivity(Intent intent) => Phone.Start(intent);

        public void Finish() => IsFinishing = true;

        // Ends this activity and those below it in the task: the app closes.
        public void FinishAffinity() => Finish();
    }
}

namespace Java.Util
{
    public sealed class Locale
    {
        public Locale(string language, string country = "") { Language = language; Country = country; }

        public string Language { get; }
        public string Country { get; }

        // The device language, a setting of the stand-in: SUPERDAD_DEVICE_LANG such as it_IT (default en_US).
        public static Locale Default
        {
            get
            {
                var parts = (Environment.GetEnvironmentVariable("SUPERDAD_DEVICE_LANG") ?? "").Split('_', '-', '.');
                return parts[0].Length == 0 ? new Locale("en", "US") : new Locale(parts[0].ToLowerInvariant(), parts.Length > 1 ? parts[1].ToUpperInvariant() : "");
            }
        }

        public override string ToString() => Country.Length == 0 ? Language : Language + "_" + Country;
    }
}
