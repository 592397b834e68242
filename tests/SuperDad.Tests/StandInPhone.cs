using System;
using System.IO;
using System.Reflection;
using StandIn;
using SuperDad.Configurations;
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
    }
}
