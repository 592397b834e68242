// Stand-in for the Microsoft.AppCenter, .Analytics and .Crashes packages (not served by NuGet here):
// a plain analytics service. Start does nothing; events and errors are written to standard error.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            var text = "AppCenter event: " + name;
            if (properties != null && properties.Count > 0)
                text += " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
            Console.Error.WriteLine(text);
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("AppCenter error: " + (exception == null ? "(none)" : exception.GetType().Name + ": " + exception.Message));
        }
    }
}
