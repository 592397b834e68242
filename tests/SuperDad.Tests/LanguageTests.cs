using System.Linq;
using System.Text.RegularExpressions;
using SuperDad.Configurations;
using Xunit;

namespace SuperDad.Tests
{
    public class LanguageTests
    {
        // The number the screen gives the element printed as "<kind> <label>", e.g. button "Añadir".
        static string Number(string text, string element) =>
            Regex.Match(text, @"\[(\d+)\] " + Regex.Escape(element)).Groups[1].Value;

        // With the device in Italian, the setup page, a content page and an article are Italian.
        [Fact]
        public void ItalianDeviceShowsSetupContentAndArticleInItalian()
        {
            var screen = StandInPhone.Start(StandInPhone.NewHome(), "it_IT");

            Assert.Contains("Data presunta del parto", screen.Text);
            Assert.Contains("[5] picker \"Seleziona la lingua\": Italiano", screen.Text);
            Assert.Contains("[6] button \"Continua\"", screen.Text);

            screen.Do("type 3 Marco");
            var dashboard = screen.Do("tap 6");
            Assert.DoesNotContain("!! ", dashboard);
            Assert.Contains("Marco nascerà tra", dashboard);
            Assert.Contains("[6] tap: E' incinta", dashboard);

            var content = screen.Do("tap 6");
            Assert.StartsWith("== DashboardContentPage", content);
            Assert.Contains("[3] tap: Cosa succederà?", content);

            var article = screen.Do("tap 3");
            Assert.StartsWith("== ArticlePage", article);
            Assert.Contains("Nei prossimi mesi la tua partner", article);
        }

        // Spanish takes its own path for names (Name_ES): the name finder offers and lists Spanish names.
        [Fact]
        public void SpanishDeviceOffersSpanishNamesInTheNameFinder()
        {
            var screen = StandInPhone.Start(StandInPhone.NewHome(), "es_ES");
            screen.Do("pick 4 Niño");
            screen.Do("tap 6");
            screen.Do("tap 11");
            Assert.StartsWith("== NameFinderPage", screen.Do("tap 1"));

            var popup = screen.Do("tap 1");
            Assert.Contains("Aarón", popup);
            Assert.DoesNotContain("Aaron", popup);
            screen.Do("tap " + Number(popup, "item: (inactive_check.png)  Adrián"));
            var finder = screen.Do("tap " + Number(popup, "button \"Añadir\""));

            Assert.StartsWith("== NameFinderPage", finder);
            Assert.Contains("Nombres de niño", finder);
            Assert.Contains("    Adrián", finder);
            // The Spanish-only name keeps its empty base (English) name.
            Assert.Null(ConfigurationDatabase.Instance.GetBabyNames().Single(n => n.Name_ES == "Adrián").Name);
        }
    }
}
