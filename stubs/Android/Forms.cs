// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android, not served here), written
// against Xamarin.Forms Core: Forms.Init gives Forms its platform services (the phone's main thread
// and timers, a ticker with animations off, Android's named sizes), and FormsAppCompatActivity does
// for the app's pages what the renderers would: it shows MainPage, enables the platform on the pages
// and popups it shows (so their alerts arrive), sends them Appearing and Disappearing as the shown
// page changes, and handles the hardware back button.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using StandIn;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(global::Android.App.Activity activity, Bundle bundle)
        {
            Phone.UseThisThread();
            Device.PlatformServices = new PlatformServices();
            Device.Info = new PhoneInfo(activity.Resources.DisplayMetrics);
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
        }
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => !Phone.OnMainThread;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => Phone.Post(action);
        public void StartTimer(TimeSpan interval, Func<bool> callback) => Phone.StartTimer(interval, callback);
        public Ticker CreateTicker() => new PhoneTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public void OpenUriAction(Uri uri) => Phone.Note("browser opens " + uri);
        public void QuitApplication() => Phone.Activity?.Finish();

        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) =>
            string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

        // Android's sizes in device-independent units.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: case NamedSize.Caption: return 12;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                case NamedSize.Header: return 96;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name) => Color.Default;
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            Task.FromException<Stream>(new NotSupportedException("The stand-in phone has no network."));

        public IIsolatedStorageFile GetUserStoreForApplication() =>
            throw new NotSupportedException("The stand-in phone keeps no application properties.");
    }

    // Animations are off on the stand-in phone, so each one ends at once.
    class PhoneTicker : Ticker
    {
        public override bool SystemEnabled => false;
        protected override void EnableTimer() { }
        protected override void DisableTimer() { }
    }

    class PhoneInfo : DeviceInfo
    {
        readonly global::Android.Util.DisplayMetrics _display;
        public PhoneInfo(global::Android.Util.DisplayMetrics display) { _display = display; }

        public override Size PixelScreenSize => new Size(_display.WidthPixels, _display.HeightPixels);
        public override Size ScaledScreenSize => new Size(_display.WidthPixels / _display.Density, _display.HeightPixels / _display.Density);
        public override double ScalingFactor => _display.Density;
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application _app;
        List<Page> _shown = new List<Page>();

        protected void LoadApplication(Application application)
        {
            _app = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, dialog) => Phone.Show(dialog));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet", (page, dialog) => Phone.Show(dialog));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, "Xamarin.SendPrompt", (page, dialog) => Phone.Show(dialog));
            PopupNavigation.Instance.Pushed -= EnablePopup;
            PopupNavigation.Instance.Pushed += EnablePopup;
            application.SendStart();
            ShowPages();
        }

        static void EnablePopup(object sender, PopupPage popup) => popup.IsPlatformEnabled = true;

        // The page in view: the top modal page or MainPage, and inside it the current page of each container.
        internal List<Page> PagesInView()
        {
            var pages = new List<Page>();
            for (var page = _app?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? _app?.MainPage; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
                pages.Add(page);
            return pages;
        }

        // As a renderer would when the shown page changes: the pages that left are sent Disappearing
        // (innermost first), the new ones are enabled for the platform and sent Appearing.
        internal void ShowPages()
        {
            var now = PagesInView();
            foreach (var page in Enumerable.Reverse(_shown).Where(p => !now.Contains(p)).ToList())
                page.SendDisappearing();
            foreach (var page in now)
                page.IsPlatformEnabled = true;
            foreach (var page in now.Where(p => !_shown.Contains(p)).ToList())
                page.SendAppearing();
            _shown = now;
        }

        // The hardware back button: the top popup closes; else the page in view handles it (a
        // navigation page pops itself); else a modal page closes; else the app ends.
        internal void OnBackPressed()
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                PopupNavigation.Instance.PopAsync();
                return;
            }
            var top = PagesInView().FirstOrDefault();
            if (top == null || top.SendBackButtonPressed())
                return;
            if (top != _app.MainPage)
                _app.MainPage.Navigation.PopModalAsync();
            else
                Finish();
        }
    }
}
