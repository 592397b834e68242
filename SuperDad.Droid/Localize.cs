using System.Globalization;
using System.Threading;
using SuperDad.Interface;
using Xamarin.Forms;

[assembly: Dependency(typeof(SuperDad.Droid.Localize))]
namespace SuperDad.Droid
{
    public class Localize : ILocalize
    {
        // The device's locale as a .NET culture: it_IT becomes it-IT; an unknown region falls back to
        // the language, an unknown language to English.
        public CultureInfo GetCurrentCultureInfo()
        {
            var locale = Java.Util.Locale.Default;
            try
            {
                return new CultureInfo(locale.ToString().Replace("_", "-"));
            }
            catch (CultureNotFoundException)
            {
                try
                {
                    return new CultureInfo(locale.Language);
                }
                catch (CultureNotFoundException)
                {
                    return new CultureInfo("en");
                }
            }
        }

        public void SetLocale(CultureInfo ci)
        {
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
        }
    }
}
