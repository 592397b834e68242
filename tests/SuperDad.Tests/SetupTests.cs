using System;
using SuperDad.Configurations;
using StandIn;
using Xunit;

namespace SuperDad.Tests
{
    public class SetupTests
    {
        // Setup elements: 1 due date, 2 already born, 3 name, 4 gender, 5 language, 6 Continue.
        static Screen SetUp(string home, bool born = false, string name = "Tom")
        {
            var screen = StandInPhone.Start(home);
            screen.Do("type 3 " + name);
            screen.Do("pick 4 Male");
            screen.Do("date 1 " + DateTime.Today.AddDays(100).ToString("yyyy-MM-dd"));
            if (born)
                screen.Do("check 2");
            screen.Do("tap 6");
            return screen;
        }

        // Continue saves the baby and opens the before-birth dashboard.
        [Fact]
        public void ContinueSavesTheBabyAndOpensTheBeforeBirthDashboard()
        {
            var screen = SetUp(StandInPhone.NewHome());

            Assert.StartsWith("== DashboardBeforeBirthPage", screen.Text);
            Assert.Contains("Tom will be born in", screen.Text);
            var baby = ConfigurationDatabase.Instance.GetBaby();
            Assert.Equal("Tom", baby.BabyName);
            Assert.Equal("1", baby.Gender);
            Assert.Equal(DateTime.Today.AddDays(100), baby.BabyDueDate.Date);
            Assert.False(baby.IsBabyBorn);
            Assert.Equal("en-US", baby.LanuageKey);
        }

        // A language other than the device's warns first; "already born" opens the
        // after-birth dashboard, now and on a later start.
        [Fact]
        public void AlreadyBornInAnotherLanguageWarnsThenOpensTheAfterBirthDashboard()
        {
            var home = StandInPhone.NewHome();
            var screen = StandInPhone.Start(home);
            screen.Do("check 2");
            screen.Do("pick 5 Italian");
            screen.Do("tap 6");

            Assert.Contains("!! alert \"Alert\": Please restart the app to see it in the new language. [OK]", screen.Text);
            Assert.StartsWith("== DashboardPage", screen.Do("answer OK"));
            var baby = ConfigurationDatabase.Instance.GetBaby();
            Assert.True(baby.IsBabyBorn);
            Assert.Equal("it-IT", baby.LanuageKey);
            Assert.True(baby.IsLanuageUpdated);

            Assert.StartsWith("== DashboardPage", StandInPhone.Start(home).Text);
        }

        // With no name and no gender, both are saved empty and setup goes on.
        [Fact]
        public void ContinueWithNoNameAndNoGenderSavesEmptyFieldsAndGoesOn()
        {
            var screen = StandInPhone.Start();
            screen.Do("tap 6");

            Assert.StartsWith("== DashboardBeforeBirthPage", screen.Text);
            Assert.DoesNotContain("!! ", screen.Text);
            var baby = ConfigurationDatabase.Instance.GetBaby();
            Assert.Equal("", baby.BabyName);
            Assert.Equal("", baby.Gender);
        }

        // A later start opens the before-birth dashboard with the stored baby.
        [Fact]
        public void LaterStartOpensTheDashboardOfTheStoredBaby()
        {
            var home = StandInPhone.NewHome();
            SetUp(home);

            var screen = StandInPhone.Start(home);

            Assert.StartsWith("== DashboardBeforeBirthPage", screen.Text);
            Assert.Contains("Tom will be born in", screen.Text);
        }

        // The toolbar's settings open the setup page as Settings, filled from the stored baby;
        // Save stores the change.
        [Fact]
        public void SettingsShowTheStoredBabyAndSaveTheChange()
        {
            var screen = SetUp(StandInPhone.NewHome());

            var settings = screen.Do("tap 1");
            Assert.StartsWith("== InitialPage \"Settings\"", settings);
            Assert.Contains("[1] date " + DateTime.Today.AddDays(100).ToString("yyyy-MM-dd"), settings);
            Assert.Contains("[3] entry \"Tom\"", settings);
            Assert.Contains("[4] picker \"\": Male", settings);
            Assert.Contains("[6] button \"Save\"", settings);

            screen.Do("type 3 Max");
            Assert.Contains("Max will be born in", screen.Do("tap 6"));
            Assert.Equal("Max", ConfigurationDatabase.Instance.GetBaby().BabyName);
        }

        // The toolbar's disclaimer opens the disclaimer page.
        [Fact]
        public void DisclaimerOpensFromTheToolbar()
        {
            var screen = SetUp(StandInPhone.NewHome());

            var text = screen.Do("tap 2");

            Assert.StartsWith("== DisclaimerPage \"Disclaimer\"", text);
            Assert.Contains("It is not medical advice", text);
        }

        // Back on either dashboard asks to close the app; Yes closes it.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BackOnADashboardAsksAndClosesTheApp(bool born)
        {
            var screen = SetUp(StandInPhone.NewHome(), born);

            Assert.Contains("!! alert \"Close\": Do you want to close the app? [Yes] [No]", screen.Do("back"));
            screen.Do("answer Yes");

            Assert.True(screen.Closed);
        }
    }
}
