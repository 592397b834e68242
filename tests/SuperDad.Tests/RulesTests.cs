using System.Linq;
using SuperDad.Configurations;
using Xunit;

namespace SuperDad.Tests
{
    // Rules of the app's data, seen from the app's start.
    public class RulesTests
    {
        // The number of the first (or last) usable element whose line holds the text.
        static string Number(StandIn.Screen screen, string text, bool last = false)
        {
            var lines = screen.Text.Split('\n').Where(l => l.StartsWith("[") && l.Contains(text));
            return (last ? lines.Last() : lines.First()).Substring(1).Split(']')[0];
        }

        // Setup → Tools → Checklists → hospital bag.
        static StandIn.Screen OpenHospitalBag(string home)
        {
            var screen = StandInPhone.Start(home);
            if (screen.Text.StartsWith("== InitialPage"))
                screen.Do("tap 6");
            screen.Do("tap 11");
            screen.Do("tap 3");
            screen.Do("tap 1");
            return screen;
        }

        // Every start writes the seeded checklists again: the user's own items stay, the seeded
        // ones come back unticked.
        [Fact]
        public void LaterStartKeepsOwnChecklistItemsAndUnticksSeededOnes()
        {
            var home = StandInPhone.NewHome();
            var screen = OpenHospitalBag(home);
            screen.Do("tap 3");
            Assert.Contains("1/17", screen.Text);
            screen.Do("tap " + Number(screen, "button \"Add items\""));
            screen.Do("type 1 Camera");
            screen.Do("tap 2");
            Assert.Contains("1/18", screen.Text);

            screen = OpenHospitalBag(home);
            Assert.Contains("0/18", screen.Text);
            Assert.Contains("    Camera\n", screen.Text);
            Assert.Equal(18, ConfigurationDatabase.Instance.GetCheckListByType("hospitalBag").Count);
        }

        // A new name that the list already holds, in any case, ticks that name instead of adding it again.
        [Fact]
        public void AddingAListedNameTicksItInsteadOfAddingIt()
        {
            var screen = StandInPhone.Start();
            screen.Do("tap 6");
            screen.Do("tap 11");
            screen.Do("tap 1");
            screen.Do("tap " + Number(screen, "button \"Add\""));
            screen.Do($"type {Number(screen, "] entry", last: true)} aaron");
            screen.Do("tap " + Number(screen, "button \"Add\"", last: true));

            Assert.StartsWith("== NameFinderPage", screen.Text);
            Assert.Contains("    Aaron\n", screen.Text);
            var aaron = ConfigurationDatabase.Instance.GetBabyNames().Where(n => n.Name != null && n.Name.ToLower() == "aaron").ToList();
            Assert.Single(aaron);
            Assert.True(aaron[0].IsSelected);
        }

        // A device language the app doesn't have shows the English texts and articles.
        [Fact]
        public void OtherDeviceLanguageShowsEnglish()
        {
            var screen = StandInPhone.Start(StandInPhone.NewHome(), "fr_FR");
            Assert.Contains("button \"Continue\"", screen.Text);

            screen.Do("tap 6");
            Assert.Contains("!! alert", screen.Text);
            screen.Do("answer OK");
            screen.Do("tap 6");
            Assert.Contains("tap: What happens next?", screen.Text);
            screen.Do("tap 3");
            Assert.StartsWith("== ArticlePage", screen.Text);
            Assert.Contains("In the months ahead, your partner", screen.Text);
        }
    }
}
