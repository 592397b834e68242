using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace SuperDad.Droid
{
    [Activity(Label = "SuperDad", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        // The running activity, for the platform services that start or end activities.
        internal static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Instance = this;
            Forms.Init(this, savedInstanceState);

            // The app lays itself out in device-independent units.
            var display = Resources.DisplayMetrics;
            App.ScreenWidth = (int)(display.WidthPixels / display.Density);
            App.ScreenHeight = (int)(display.HeightPixels / display.Density);

            LoadApplication(new App());
        }
    }
}
