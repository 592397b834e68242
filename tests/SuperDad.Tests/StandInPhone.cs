using System;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using SuperDad.Configurations;
using Xamarin.Forms;
using Xunit;

// The app lives in static singletons (its database, Application.Current, MessagingCenter, the popups):
// one app at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SuperDad.Tests
{
    // Starts the app as the stand-in's launcher does, on a phone with the given home folder (a new
    // one: a first start) and device language; tests then type the screen's commands and read its text.
    public static class StandInPhone
    {
        public static Screen Start(string home = null, string language = "en_US")
        {
            Environment.SetEnvironmentVariable("HOME", home ?? NewHome());
            Environment.SetEnvironmentVariable("SUPERDAD_DEVICE_LANG", language);
            // A new process would open the database of this home.
            typeof(ConfigurationDatabase).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return Screen.Launch(Assembly.Load("SuperDad.Droid"));
        }

        public static string NewHome() => Directory.CreateTempSubdirectory("superdad-").FullName;

        // The top page's web view reports two finished loads, as a phone's web view does after each
        // load; counts the changes of its HTML meanwhile, each of which loads the page again.
        public static int HtmlChangesOverTwoLoads()
        {
            var web = FindWebView(((NavigationPage)Application.Current.MainPage).CurrentPage);
            var changes = 0;
            web.Source.PropertyChanged += (sender, e) => changes++;
            for (var i = 0; i < 2; i++)
                web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, "file:///", WebNavigationResult.Success));
            return changes;
        }

        static WebView FindWebView(Element element) =>
            element as WebView ?? ((IElementController)element).LogicalChildren.Select(FindWebView).FirstOrDefault(w => w != null);
    }
}
