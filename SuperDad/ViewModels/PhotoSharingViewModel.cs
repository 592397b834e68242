/*
 * Holds the state of the photo-sharing tool: the chosen image, the baby's name, weight, and birth
 * date and time. It also holds flags the view binds to in order to switch between capturing,
 * sharing and add-photo states. Adding a photo is handed to the view through a
 * "SelectPhotoMessage" broadcast, and the back action depends on FirstTimeLanded. The date bounds
 * are set once, in the constructor.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SuperDad.Controls;
using SuperDad.Resources;
using SuperDad.Views;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class PhotoSharingViewModel : BaseViewModel
    {
        public PhotoSharingViewModel()
        {
            // The date picker window spans 281 days on either side of now. minDate is written
            // directly, so only MaxDate and SelectedDate go through the setter here.
            minDate = DateTime.Now.AddDays(-281);
            MaxDate = DateTime.Now.AddDays(281);
            // DateTime.Now keeps the time of day. SelectedTime is held separately and starts at
            // zero.
            SelectedDate = DateTime.Now;
        }
        /// <summary>
        /// Initial height of the add-photo area.
        /// </summary>
        double addPhotoHeight = 400;
        public double AddPhotoHeight
        {
            get { return addPhotoHeight; }
            set { SetProperty(ref addPhotoHeight, value); }
        }

        bool firstTimeLanded;
        public bool FirstTimeLanded
        {
            get { return firstTimeLanded; }
            set { SetProperty(ref firstTimeLanded, value); }
        }
        TimeSpan selectedTime;
        public TimeSpan SelectedTime
        {
            get { return selectedTime; }
            set { SetProperty(ref selectedTime, value); }
        }

        /// <summary>
        /// When FirstTimeLanded is set, a new DashboardPage with its own view model is pushed on
        /// top, which grows the stack. Otherwise the current page is popped, returning to the
        /// previous one.
        /// </summary>
        public async Task RedirectBack()
        {
            if (FirstTimeLanded)
            {
                await Application.Current.MainPage.Navigation.PushAsync(new DashboardPage(new DashboardViewModel()));
            }
            else
            {
                await Application.Current.MainPage.Navigation.PopAsync();
            }
        }

        public ICommand BackFromPhotoSharingButtonCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Any navigation exception from RedirectBack is caught here and then
                        // ignored.
                        await RedirectBack();
                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }
        public ICommand AddPhotoCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Only signals the subscriber. Nothing in this class sets
                        // SelectedImageSource or DisplayImage.
                        MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "SelectPhotoMessage");
                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }
        /// <summary>
        /// addPhoto, isCapturing and hasNavBar start true. The other flags start false, and the
        /// strings and images start null.
        /// </summary>
        bool addPhoto = true;
        string babyName;
        string babyWeight;
        bool imageSelected;
        bool isCapturing = true;
        bool isSharing;
        bool hasNavBar = true;
        /// <summary>
        /// These text values are kept separate from SelectedDate and SelectedTime. Nothing in this
        /// class converts between them.
        /// </summary>
        string birthdayString;
        string birthTimeString;
        ImageSource selectedImageSource;
        ImageSource displayImage;
        DateTime minDate;
        DateTime maxDate;
        DateTime selectedDate;

        public string BabyName
        {
            get { return babyName; }
            set { SetProperty(ref babyName, value); }
        }

        public string BabyWeight
        {
            get { return babyWeight; }
            set { SetProperty(ref babyWeight, value); }
        }

        public bool ImageSelected
        {
            get { return imageSelected; }
            set { SetProperty(ref imageSelected, value); }
        }
        public bool AddPhoto
        {
            get { return addPhoto; }
            set { SetProperty(ref addPhoto, value); }
        }

        public bool IsSharing
        {
            get { return isSharing; }
            set { SetProperty(ref isSharing, value); }
        }

        public bool IsCapturing
        {
            get { return isCapturing; }
            set { SetProperty(ref isCapturing, value); }
        }

        public bool HasNavBar
        {
            get { return hasNavBar; }
            set { SetProperty(ref hasNavBar, value); }
        }

        public string BirthdayString
        {
            get { return birthdayString; }
            set { SetProperty(ref birthdayString, value); }
        }

        public string BirthTimeString
        {
            get { return birthTimeString; }
            set { SetProperty(ref birthTimeString, value); }
        }

        public ImageSource SelectedImageSource
        {
            get { return selectedImageSource; }
            set { SetProperty(ref selectedImageSource, value); }
        }
        public ImageSource DisplayImage
        {
            get { return displayImage; }
            set { SetProperty(ref displayImage, value); }
        }

        public DateTime MinDate
        {
            get { return minDate; }
            set { SetProperty(ref minDate, value); }
        }

        public DateTime MaxDate
        {
            get { return maxDate; }
            set { SetProperty(ref maxDate, value); }
        }

        public DateTime SelectedDate
        {
            get { return selectedDate; }
            set { SetProperty(ref selectedDate, value); }
        }
    }
}
