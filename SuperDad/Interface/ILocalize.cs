using System.Globalization;

namespace SuperDad.Interface
{
    /// <summary>
    /// The platform's culture: the device language, and the thread locale the app sets from it.
    /// </summary>
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();

        void SetLocale(CultureInfo ci);
    }
}
