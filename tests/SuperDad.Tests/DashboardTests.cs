using System;
using System.Globalization;
using System.Linq;
using StandIn;
using Xunit;

namespace SuperDad.Tests
{
    public class DashboardTests
    {
        // Due in 100 days: the countdown shows 100 days, 14 weeks, and week 40 - 14 = 26.
        static readonly DateTime Due = DateTime.Today.AddDays(100);

        static string[] Lines(string text) => text.Split('\n').Select(l => l.TrimEnd()).ToArray();

        // The number of the first usable element whose line holds the text.
        static int Number(Screen screen, string text)
        {
            var line = Lines(screen.Text).First(l => l.StartsWith("[") && l.Contains(text));
            return int.Parse(line.Substring(1, line.IndexOf(']') - 1));
        }

        static string Tap(Screen screen, string text) => screen.Do("tap " + Number(screen, text));

        // A first start walked through setup: due date, the baby's name, optionally "already born", Continue.
        static Screen SetUp(bool born = false)
        {
            var screen = StandInPhone.Start();
            screen.Do($"date {Number(screen, "] date ")} {Due.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}");
            screen.Do($"type {Number(screen, "] entry ")} Tom");
            if (born)
                screen.Do($"check {Number(screen, "] check ")}");
            Tap(screen, "button \"Continue\"");
            return screen;
        }

        // The before-birth dashboard counts down to the due date and swaps weeks and days on its timer.
        [Fact]
        public void BeforeBirthDashboardCountsDownAndSwapsWeeksAndDays()
        {
            var screen = SetUp();
            Assert.StartsWith("== DashboardBeforeBirthPage", screen.Text);

            var lines = Lines(screen.Do("wait 1.5"));
            Assert.Contains("    Tom will be born in", lines);
            Assert.Contains("    14", lines);
            Assert.Contains("    Weeks", lines);
            Assert.DoesNotContain("    Days", lines);
            var expected = 1 - (Due - DateTime.Now).TotalSeconds / (Due - Due.AddMonths(-9)).TotalSeconds;
            var shown = lines.Where(l => l.StartsWith("    progress "))
                .Select(l => double.Parse(l.Substring(13), CultureInfo.InvariantCulture));
            Assert.Contains(shown, p => Math.Abs(p - expected) < 0.006);

            // The timer's first message (at 3 s) swaps the weeks for the days.
            lines = Lines(screen.Do("wait 2.5"));
            Assert.Contains("    100", lines);
            Assert.Contains("    Days", lines);
            Assert.DoesNotContain("    Weeks", lines);
        }

        // The ring and the Timeline button open weeks 4 to 40 with the current week marked.
        [Fact]
        public void TimelineShowsTheWeeksWithTheCurrentOneMarked()
        {
            var screen = SetUp();
            screen.Do("wait 1.2");
            Tap(screen, "tap: (DashboardCenter)");
            var items = Lines(screen.Text).Where(l => l.Contains("] item: ")).ToList();
            Assert.StartsWith("== TimeLinePage", screen.Text);
            Assert.Equal(37, items.Count);
            Assert.Contains("Week 4 ", items.First());
            Assert.Contains("Week 40 ", items.Last());
            Assert.Contains("●  Week 26 ", Assert.Single(items, l => l.Contains("●")));

            screen.Do("back");
            screen.Do("wait 1.2");
            Assert.StartsWith("== TimeLinePage", Tap(screen, "button \"Timeline\""));
        }

        // Each heading tile opens its sub-headings; a sub-heading opens its HTML article; the back buttons return.
        [Fact]
        public void HeadingTilesOpenSubHeadingsAndArticles()
        {
            var screen = SetUp();
            foreach (var (tile, heading, subHeading) in new[] { ("She is pregnant", "She is pregnant", "What happens next?"),
                ("Birth", "Birth", "Labour"), ("After the baby is born", "After the birth", "Bath time"),
                ("Baby development", "Baby development", "Teething"), ("Accessories", "Accessories", "Car seat") })
            {
                var lines = Lines(Tap(screen, "tap: " + tile));
                Assert.Equal("== DashboardContentPage", lines[0]);
                Assert.Contains("    " + heading, lines);
                Assert.Contains(lines, l => l.EndsWith("tap: " + subHeading));
                Assert.StartsWith("== DashboardBeforeBirthPage", Tap(screen, "button (back.png)"));
            }

            Tap(screen, "tap: She is pregnant");
            var article = Lines(Tap(screen, "tap: What happens next?"));
            Assert.Equal("== ArticlePage", article[0]);
            Assert.Contains("    What happens next?", article);
            Assert.Contains(article, l => l.StartsWith("    In the months ahead, your partner will go through many physical and emotional changes."));
            // The article is pushed again once ("" and back) after it loads, not after every load.
            Assert.Equal(2, StandInPhone.HtmlChangesOverTwoLoads());
            Assert.StartsWith("== DashboardContentPage", Tap(screen, "button (back.png)"));
            Assert.StartsWith("== DashboardBeforeBirthPage", Tap(screen, "button (back.png)"));
        }

        // The Tools tile opens the tools page, whose four tiles open the four tools.
        [Fact]
        public void ToolsTileOpensTheFourTools()
        {
            var screen = SetUp();
            Assert.StartsWith("== ToolsPage", Tap(screen, "tap: Tools"));
            foreach (var (tile, page) in new[] { ("Baby Name Finder", "NameFinderPage"), ("Contraction Timer", "ContractionTimerPage"),
                ("Checklists", "CheckListPage"), ("Photo Sharing", "PhotoSharingPage") })
            {
                Assert.StartsWith("== " + page, Tap(screen, "tap: " + tile));
                Assert.StartsWith("== ToolsPage", screen.Do("back"));
            }
        }

        // The content tiles and Tools on the after-birth dashboard, which opens the content pages on its own.
        [Fact]
        public void AfterBirthDashboardOpensContentAndTools()
        {
            var screen = SetUp(born: true);
            Assert.StartsWith("== DashboardPage", screen.Text);
            Assert.StartsWith("== DashboardContentPage", Tap(screen, "tap: Birth"));
            var article = Lines(Tap(screen, "tap: Labour"));
            Assert.Equal("== ArticlePage", article[0]);
            Assert.Contains("    Quickly describe different stages and contractions.", article);
            Tap(screen, "button (back.png)");
            Assert.StartsWith("== DashboardPage", Tap(screen, "button (back.png)"));
            Assert.StartsWith("== ToolsPage", Tap(screen, "tap: Tools"));
        }
    }
}
