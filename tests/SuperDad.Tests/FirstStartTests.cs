using System.Linq;
using SuperDad.Configurations;
using Xunit;

namespace SuperDad.Tests
{
    public class FirstStartTests
    {
        // A first start seeds the names, the checklists and the dashboard content, and opens setup.
        [Fact]
        public void FirstStartSeedsTheContentAndOpensSetup()
        {
            var screen = StandInPhone.Start();
            var db = ConfigurationDatabase.Instance;

            Assert.Null(db.GetBaby());
            Assert.True(db.SeedComplete());
            var names = db.GetBabyNames();
            Assert.Contains(names, n => n.Name == "Aaron" && n.Gender == "male");
            Assert.Contains(names, n => n.Gender == "female");
            Assert.Contains(names, n => !string.IsNullOrEmpty(n.Name_IT));
            Assert.Contains(names, n => !string.IsNullOrEmpty(n.Name_ES));
            // Exact counts pin the seeded checklist rows for each type; changed seed data or
            // seeding twice would break them.
            Assert.Equal(17, db.GetCheckListByType("hospitalBag").Count);
            Assert.Equal(13, db.GetCheckListByType("goinghome").Count);
            Assert.Equal(14, db.GetCheckListByType("pregnancy").Count);
            var heading = db.GetContentByKey("sheispregnant");
            Assert.NotNull(heading);
            // First() throws when the heading has no sub-heading, so this also checks the seeded
            // chain from heading to sub-heading to article.
            var subHeading = db.GetContentSubHeadingsByContentId(heading.Id).First();
            Assert.NotNull(db.GetArticleBySubHeadingId(subHeading.Id));

            var lines = screen.Text.Split('\n');
            Assert.StartsWith("== InitialPage", lines[0]);
            Assert.Contains(lines, l => l.Contains("] date "));
            Assert.Contains(lines, l => l.Contains("] entry \"\""));
            Assert.Contains(lines, l => l.Contains("] check [ ]"));
            Assert.Equal(2, lines.Count(l => l.Contains("] picker ")));
            Assert.Contains(lines, l => l.Contains("] picker ") && l.Contains("Italian"));
            Assert.EndsWith("button \"Continue\"", lines.Last(l => l.Length > 0).TrimEnd());
        }
    }
}
