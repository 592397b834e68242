using System;
using System.IO;
using System.Linq;
using StandIn;
using SuperDad.Configurations;
using Xunit;

namespace SuperDad.Tests
{
    public class PhotoTests
    {
        // Tools' photo sharing picks a photo from the gallery; Share without a name warns, with one
        // it hands the text and the photo to the share sheet.
        [Fact]
        public void PhotoSharingSendsTextAndPhotoToTheShareSheet()
        {
            var (screen, picture) = Start("Sam", born: false);
            Tap(screen, "tap: Tools");
            Tap(screen, "tap: Photo Sharing");
            PickFromGallery(screen, "button \"Add\"", picture);
            Assert.Contains("image (photo)", screen.Text);

            var day = DateTime.Today.AddDays(-2);
            screen.Do($"type {Number(screen, "entry \"\"")} 3.2kg");
            screen.Do($"date {Number(screen, "] date ")} {day:yyyy-MM-dd}");
            screen.Do($"time {Number(screen, "] time ")} 09:05");
            screen.Do($"type {Number(screen, "entry \"Sam\"")} ");
            Tap(screen, "button \"Share\"");
            Assert.Contains("Please enter the baby's name", screen.Text);
            Assert.DoesNotContain("share sheet", screen.Text);

            screen.Do($"type {Number(screen, "entry \"\"")} Sam Smith");
            var shared = Tap(screen, "button \"Share\"");
            Assert.Contains("share sheet \"Sam Smith\"", shared);
            Assert.Contains("Sam Smith", shared.Split("text:")[1]);
            Assert.Contains($"{day.ToShortDateString()} 09:05 | 3.2kg", shared);
            Assert.Contains("play.google.com", shared);
            Assert.Matches(@"file: .*SuperDadShare\.jpg \(8 bytes\)", shared);
        }

        // "Baby is born" confirmed stores the birth and opens the born page; its Share opens photo
        // sharing as a first visit, whose back goes on to the after-birth dashboard.
        [Fact]
        public void BabyBornSharesAndBackGoesToTheAfterBirthDashboard()
        {
            var (screen, _) = Start("Sam", born: false);
            Tap(screen, "button \"Baby is born\"");
            screen.Do("answer Ok");
            Assert.StartsWith("== BabyBorn", screen.Text);
            Assert.Matches(@"Sam\s+is born", screen.Text);
            Assert.True(ConfigurationDatabase.Instance.IsBabyBorn());

            Tap(screen, "button \"Share\"");
            Assert.StartsWith("== PhotoSharingPage", screen.Text);
            screen.Do("back");
            Assert.StartsWith("== DashboardPage", screen.Text);
            Assert.Contains("Baby diary", screen.Text);
        }

        // After Skip on the born page, the diary adds photos with name and caption (newest first),
        // shares one and deletes one after asking.
        [Fact]
        public void DiaryAddsSharesAndDeletesPhotosNewestFirst()
        {
            var (screen, picture) = Start("Sam", born: false);
            Tap(screen, "button \"Baby is born\"");
            screen.Do("answer Ok");
            Tap(screen, "button \"Skip\"");
            Assert.StartsWith("== DashboardPage", screen.Text);

            AddDiaryPhoto(screen, picture, "First", "at home");
            AddDiaryPhoto(screen, picture, "Second", "asleep");
            Assert.StartsWith("== DashboardPage", screen.Text);
            Assert.True(screen.Text.IndexOf("    Second") < screen.Text.IndexOf("    First"));
            var stored = ConfigurationDatabase.Instance.GetBabyDiary();
            Assert.Equal(2, stored.Count);
            Assert.Contains(stored, d => d.BabyName == "First" && d.Caption == "at home" && d.PhotoArray.Length == 8);

            var shared = Tap(screen, "tap: (imageshare.png)");
            Assert.Contains("share sheet \"Second\"", shared);
            Assert.Contains("asleep", shared);
            Assert.Matches(@"file: .*SuperDadShare\.jpg \(8 bytes\)", shared);

            screen.Do($"tap {Numbers(screen, "tap: (imagedel.png)").Last()}");
            Assert.Contains("Do you want to delete this photo?", screen.Text);
            screen.Do("answer Yes");
            Assert.DoesNotContain("    First", screen.Text);
            Assert.Contains("    Second", screen.Text);
            Assert.Equal("Second", ConfigurationDatabase.Instance.GetBabyDiary().Single().BabyName);
        }

        // The stand-in has no camera: the diary shows "No Camera", and Add (like a cancelled gallery) must
        // still work afterwards.
        [Fact]
        public void DiaryAddStillWorksAfterNoCameraAndCancelledGallery()
        {
            var (screen, picture) = Start("Sam", born: true);
            Tap(screen, "tap: Add");
            screen.Do("answer Take a picture");
            Assert.Contains("alert \"No Camera\"", screen.Text);
            screen.Do("answer OK");
            PickFromGallery(screen, "tap: Add", Path.Combine(Path.GetDirectoryName(picture), "missing.png"));
            Assert.StartsWith("== DashboardPage", screen.Text);
            PickFromGallery(screen, "tap: Add", picture);
            Assert.StartsWith("== BabyDiaryPage", screen.Text);
        }

        // A fresh phone set up with the baby's name; the picture file lies in the phone's home.
        static (Screen, string) Start(string name, bool born)
        {
            var home = StandInPhone.NewHome();
            var picture = Path.Combine(home, "baby.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var screen = StandInPhone.Start(home);
            screen.Do($"type {Number(screen, "entry \"\"")} {name}");
            if (born)
                screen.Do($"check {Number(screen, "] check ")}");
            Tap(screen, "button \"Continue\"");
            return (screen, picture);
        }

        static void AddDiaryPhoto(Screen screen, string picture, string title, string caption)
        {
            PickFromGallery(screen, "tap: Add", picture);
            Assert.StartsWith("== BabyDiaryPage", screen.Text);
            screen.Do($"type {Number(screen, "entry \"\"")} {title}");
            screen.Do($"type {Number(screen, "editor \"\"")} {caption}");
            Tap(screen, "button \"Upload\"");
        }

        static void PickFromGallery(Screen screen, string add, string path)
        {
            Tap(screen, add);
            screen.Do("answer Photo gallery");
            Assert.Contains("prompt \"Gallery\"", screen.Text);
            screen.Do("answer " + path);
        }

        static string Tap(Screen screen, string element) => screen.Do($"tap {Number(screen, element)}");

        static int Number(Screen screen, string element) => Numbers(screen, element).First();

        // The numbers of the screen's elements whose line contains the text.
        static int[] Numbers(Screen screen, string element) =>
            screen.Text.Split('\n').Where(l => l.StartsWith("[") && l.Contains(element))
                .Select(l => int.Parse(l.Substring(1, l.IndexOf(']') - 1))).ToArray();
    }
}
