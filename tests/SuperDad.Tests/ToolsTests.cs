using System.Linq;
using StandIn;
using SuperDad.Configurations;
using Xunit;

namespace SuperDad.Tests
{
    public class ToolsTests
    {
        // Setup (with the gender picked, if any) → Continue → dashboard → Tools → the tool's tile.
        static Screen OpenTool(string tool, string gender = null)
        {
            var screen = StandInPhone.Start();
            if (gender != null)
                screen.Do("pick 4 " + gender);
            Tap(screen, "button \"Continue\"");
            Tap(screen, "tap: Tools");
            Tap(screen, "tap: " + tool);
            return screen;
        }

        // Taps the first numbered element whose line holds the text.
        static string Tap(Screen screen, string text, string verb = "tap", string value = null)
        {
            var line = screen.Text.Split('\n').First(l => l.StartsWith("[") && l.Contains(text));
            var n = line.Substring(1, line.IndexOf(']') - 1);
            return screen.Do($"{verb} {n}" + (value == null ? "" : " " + value));
        }

        // The popup's second Add button: the one under the new name's entry.
        static void AddNewName(Screen screen) =>
            screen.Do("tap " + screen.Text.Split('\n').Last(l => l.Contains("button \"Add\"")).Substring(1).Split(']')[0]);

        static string Type(Screen screen, string text) => Tap(screen, "entry \"", "type", text);

        static bool Selected(string name) => ConfigurationDatabase.Instance.GetBabyNames().Single(n => n.Name == name).IsSelected;

        // The shortlist follows the stored gender; the popup ticks listed names or adds a new
        // one; the cross unselects one; Reset, once confirmed, clears them all.
        [Fact]
        public void NameFinderShortlistsTickedAndNewNames()
        {
            var screen = OpenTool("Baby Name Finder", "Female");
            Assert.StartsWith("== NameFinderPage", screen.Text);
            Assert.Contains("Baby girl names", screen.Text);
            Assert.DoesNotContain("Baby boy names", screen.Text);

            Tap(screen, "button \"Add\"");
            Assert.StartsWith("== AddBabyName", screen.Text);
            Assert.Contains("Abigail", screen.Text);
            Assert.DoesNotContain("Aaron", screen.Text);
            Tap(screen, "Abigail");
            Tap(screen, "Adaline");
            Assert.Contains("(active_check.png)  Adaline", screen.Text);
            Tap(screen, "button \"Add\"");
            Assert.StartsWith("== NameFinderPage", screen.Text);
            Assert.Contains("    Abigail\n", screen.Text);
            Assert.Contains("    Adaline\n", screen.Text);

            Tap(screen, "button \"Add\"");
            Type(screen, "Zelda");
            AddNewName(screen);
            Assert.StartsWith("== NameFinderPage", screen.Text);
            Assert.Contains("    Zelda\n", screen.Text);
            Assert.True(Selected("Zelda"));
            Assert.Equal("female", ConfigurationDatabase.Instance.GetBabyNames().Single(n => n.Name == "Zelda").Gender);

            screen.Do("tap 2"); // the cross on the first shortlisted name, Abigail
            Assert.DoesNotContain("Abigail", screen.Text);
            Assert.False(Selected("Abigail"));

            Tap(screen, "button \"Reset\"");
            Assert.Contains("!! alert \"Reset\"", screen.Text);
            screen.Do("answer No");
            Assert.True(Selected("Adaline"));
            Tap(screen, "button \"Reset\"");
            screen.Do("answer Yes");
            Assert.DoesNotContain("Adaline", screen.Text);
            Assert.DoesNotContain("Zelda", screen.Text);
            Assert.DoesNotContain(ConfigurationDatabase.Instance.GetBabyNames(), n => n.IsSelected);
        }

        // An empty new name stores nothing, and the popup stays open.
        [Fact]
        public void NameFinderAddsNoEmptyName()
        {
            var screen = OpenTool("Baby Name Finder");
            var count = ConfigurationDatabase.Instance.GetBabyNames().Count;
            Tap(screen, "button \"Add\"");
            AddNewName(screen);
            Assert.StartsWith("== AddBabyName", screen.Text);
            Assert.Equal(count, ConfigurationDatabase.Instance.GetBabyNames().Count);
            Assert.DoesNotContain(ConfigurationDatabase.Instance.GetBabyNames(), n => n.IsSelected);
        }

        // The three lists open with their seeded items; an item ticks and unticks, the bin
        // deletes it, and the popup adds a new one.
        [Fact]
        public void ChecklistsTickDeleteAndAdd()
        {
            var screen = OpenTool("Checklists");
            Tap(screen, "tap: Baby essentials");
            Assert.Contains("    0/13\n", screen.Text);
            screen.Do("back");
            Tap(screen, "tap: Pregnancy to-do list");
            Assert.Contains("    0/14\n", screen.Text);
            screen.Do("back");
            Tap(screen, "tap: Hospital bag");
            Assert.StartsWith("== AddCheckLists", screen.Text);
            Assert.Contains("    0/17\n", screen.Text);
            Assert.Contains("A dressing gown", screen.Text);

            screen.Do("tap 1"); // the first item's tick
            Assert.Contains("    1/17\n", screen.Text);
            Assert.StartsWith("[1] tap: (active_check.png)", screen.Text.Split('\n').First(l => l.StartsWith("[1]")));
            Assert.True(ConfigurationDatabase.Instance.GetCheckListByType("hospitalBag").First().IsSelected);
            screen.Do("tap 1");
            Assert.Contains("    0/17\n", screen.Text);

            screen.Do("tap 4"); // the second item's bin: A dressing gown
            Assert.Contains("    0/16\n", screen.Text);
            Assert.DoesNotContain("A dressing gown", screen.Text);
            Assert.DoesNotContain(ConfigurationDatabase.Instance.GetCheckListByType("hospitalBag"), c => c.Name == "A dressing gown");

            Tap(screen, "button \"Add items\"");
            Assert.StartsWith("== AddItems", screen.Text);
            Type(screen, "Phone charger cable");
            Tap(screen, "button \"Add\"");
            Assert.StartsWith("== AddCheckLists", screen.Text);
            Assert.Contains("    0/17\n", screen.Text);
            Assert.Contains("Phone charger cable", screen.Text);
            Assert.Contains(ConfigurationDatabase.Instance.GetCheckListByType("hospitalBag"), c => c.Name == "Phone charger cable");
        }

        // With every item ticked the header shows the done check in place of done/total; an
        // empty new item adds nothing.
        [Fact]
        public void ChecklistShowsDoneCheckAndAddsNoEmptyItem()
        {
            var screen = OpenTool("Checklists");
            Tap(screen, "tap: Baby essentials");
            for (var i = 0; i < 13; i++)
                Tap(screen, "(inactive_check.png)");
            Assert.DoesNotContain("/13", screen.Text);
            Assert.Contains("image (check.png)", screen.Text);
            Assert.Contains("Checklist completed!", screen.Text);
            Tap(screen, "(active_check.png)");
            Assert.Contains("    12/13\n", screen.Text);
            Assert.DoesNotContain("image (check.png)", screen.Text);

            Tap(screen, "button \"Add items\"");
            Tap(screen, "button \"Add\"");
            Assert.StartsWith("== AddItems", screen.Text);
            Assert.Equal(13, ConfigurationDatabase.Instance.GetCheckListByType("goinghome").Count);
        }

        // Start and stop list rows with start, end, length and frequency; the reference link
        // opens the reference page; Reset, once confirmed, deletes every row.
        [Fact]
        public void ContractionTimerRecordsRowsAndResets()
        {
            var screen = OpenTool("Contraction Timer");
            Assert.StartsWith("== ContractionTimerPage", screen.Text);
            Tap(screen, "button \"Start\"");
            screen.Do("wait 1.1");
            Tap(screen, "button \"Stop\"");
            Tap(screen, "button \"Start\"");
            Tap(screen, "button \"Stop\"");
            var rows = screen.Text.Split('\n').Where(l => l.Contains("] item: ")).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Matches(@"item: \d\d:\d\d:\d\d  \d\d:\d\d:\d\d  00:0[1-3]  00:00$", rows[0]);
            Assert.Matches(@"item: \d\d:\d\d:\d\d  \d\d:\d\d:\d\d  00:0[01]  00:0[1-3]$", rows[1]);
            Assert.Equal(2, ConfigurationDatabase.Instance.GetContractionTime().Count);

            // A contraction over an hour long keeps the hour in its minutes: 65:00, not 05:00.
            Tap(screen, "button \"Start\"");
            var running = ConfigurationDatabase.Instance.GetContractionTime().Last();
            running.StartTime = running.StartTime.AddMinutes(-65);
            ConfigurationDatabase.Instance.UpdateContractionTime(running);
            Tap(screen, "button \"Stop\"");
            Assert.Matches(@"  65:0[01]  ", screen.Text.Split('\n').Last(l => l.Contains("] item: ")));

            Tap(screen, "tap: See reference");
            Assert.StartsWith("== ContractionReference", screen.Text);
            Assert.Contains("What the columns mean", screen.Text);
            Assert.Contains("When to call the midwife or go to hospital", screen.Text);
            Assert.Equal(2, StandInPhone.HtmlChangesOverTwoLoads());
            screen.Do("back");

            Tap(screen, "button \"Reset\"");
            Assert.Contains("!! alert \"Reset\"", screen.Text);
            screen.Do("answer Yes");
            Assert.DoesNotContain("] item: ", screen.Text);
            Assert.Empty(ConfigurationDatabase.Instance.GetContractionTime());
        }

        // Back while the timer runs asks first: No keeps it running, Yes stops it, keeps the
        // row and leaves.
        [Fact]
        public void ContractionTimerAsksBeforeLeavingWhileRunning()
        {
            var screen = OpenTool("Contraction Timer");
            Tap(screen, "button \"Start\"");
            screen.Do("back");
            Assert.Contains("!! alert \"Close\": The timer is still running.", screen.Text);
            screen.Do("answer No");
            Assert.StartsWith("== ContractionTimerPage", screen.Text);
            Assert.Contains("button \"Stop\"", screen.Text);

            screen.Do("back");
            screen.Do("answer Yes");
            Assert.StartsWith("== ToolsPage", screen.Text);
            var row = Assert.Single(ConfigurationDatabase.Instance.GetContractionTime());
            Assert.Equal("00:00", row.Frequency);
            Assert.False(string.IsNullOrEmpty(row.length));
        }
    }
}
