/*
 * Lets the user choose or take a photo, fills a PhotoSharingViewModel with the image and birth
 * details, and shares a birth announcement. While the page is visible, a "SelectPhotoMessage"
 * opens an action sheet that leads to PickPhotoAsync or CapturePhotoAsync. Both set the view
 * model's image sources and flip its AddPhoto and ImageSelected flags. Share_Clicked builds the
 * announcement text: on Android it shares right away through IShare, and on iOS it switches the
 * view model into sharing mode. From there ShareIOS_Clicked takes a screenshot and shares it, and
 * Back_Clicked returns to capturing mode.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using SuperDad.Schema;
using SuperDad.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoSharingPage : ContentPage
    {
        /// <summary>
        /// The view model given to the constructor; every handler reads and writes page state
        /// through it.
        /// </summary>
        PhotoSharingViewModel _viewModel;

        public PhotoSharingPage(PhotoSharingViewModel viewModel)
        {
            _viewModel = viewModel;

            // The binding context is set before InitializeComponent, so the XAML bindings resolve
            // against this view model from the start.
            BindingContext = _viewModel;

            (Application.Current.MainPage as NavigationPage).BarBackgroundColor = (Color)Application.Current.Resources["NavColor"];

            InitializeComponent();
        }

        async Task SelectPhotoMessageAsync()
        {
            // Any exception from the action sheet or either photo handler is caught here, so the
            // view model stays as it was.
            try
            {
                // DisplayActionSheet returns the Cancel text, or null if the sheet is dismissed.
                // Neither matches the two checks below, so nothing happens in that case.
                string action = await DisplayActionSheet(SuperDad.Resources.AppResource.AddPhoto, SuperDad.Resources.AppResource.Cancel, null, new string[] { SuperDad.Resources.AppResource.PhotoGallery, SuperDad.Resources.AppResource.TakePicture });

                if (action == SuperDad.Resources.AppResource.PhotoGallery)
                {
                    await PickPhotoAsync();

                    return;
                }

                if (action == SuperDad.Resources.AppResource.TakePicture)
                {
                    await CapturePhotoAsync();
                }
            }
            catch (Exception)
            {
            }
        }

        public async Task PickPhotoAsync()
        {
            // If picking is not supported, the user sees an alert and the view model is left
            // unchanged.
            if (!Plugin.Media.CrossMedia.Current.IsPickPhotoSupported)
            {
                await DisplayAlert("Photos Not Supported", ":( Permission not granted to photos.", "OK");

                return;
            }

            var file = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()
            {
                PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
            });

            // A null file means the user closed the picker without choosing a photo.
            if (file == null)
                return;

            // Each ImageSource calls file.GetStream() again when it loads, so the share image and
            // the display image do not read from the same stream.
            ImageSource shareImageSource = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            ImageSource displayImageSource = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            _viewModel.SelectedImageSource = shareImageSource;
            _viewModel.DisplayImage = displayImageSource;

            // Turning AddPhoto off and ImageSelected on switches the page from the add-photo
            // prompt to the chosen image.
            _viewModel.AddPhoto = false;
            _viewModel.ImageSelected = true;
        }

        public async Task CapturePhotoAsync()
        {
            // The media plugin must be initialized before its camera availability checks below are
            // read.
            await Plugin.Media.CrossMedia.Current.Initialize();

            if (!Plugin.Media.CrossMedia.Current.IsCameraAvailable || !Plugin.Media.CrossMedia.Current.IsTakePhotoSupported)
            {
                await DisplayAlert("No Camera", ":( No camera available.", "OK");

                return;
            }

            // The file name comes from the current local time in file-time ticks, so separate
            // captures get separate names in the Pictures directory.
            var file = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
            {
                Directory = "Pictures",
                Name = DateTime.Now.ToFileTime().ToString() + ".jpg"
            });

            // A null file means the camera was cancelled without a photo being taken.
            if (file == null)
                return;


            ImageSource shareImageSource = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            ImageSource displayImageSource = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            _viewModel.SelectedImageSource = shareImageSource;
            _viewModel.DisplayImage = displayImageSource;

            _viewModel.AddPhoto = false;
            _viewModel.ImageSelected = true;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The subscription is made on every appearance and removed in OnDisappearing, so photo
            // selection only responds while this page is shown.
            MessagingCenter.Subscribe<Controls.CommandMessage>(this,
                                                                "SelectPhotoMessage",
                                                                async commandMessage =>
                                                                {
                                                                    await SelectPhotoMessageAsync();
                                                                });

            Baby baby = Configurations.ConfigurationDatabase.Instance.GetBaby();

            if (baby != null)
            {
                // A stored baby with a null or empty name sets BabyName to "". With no stored
                // baby, BabyName keeps its current value.
                _viewModel.BabyName = string.IsNullOrEmpty(baby.BabyName) ? "" : baby.BabyName;
            }

            // On screens wider than 600 the add-photo area grows to 800. Otherwise it keeps the
            // view model's own height.
            if (App.ScreenWidth > 600)
            {
                _viewModel.AddPhotoHeight = 800;
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<Controls.CommandMessage>(this,
                                                                "SelectPhotoMessage");
        }

        /// <summary>
        /// An empty BabyName shows the lblBabyName warning and stops the share. Any other value
        /// hides the warning and goes on.
        /// </summary>
        async void Share_Clicked(System.Object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(_viewModel.BabyName))
            {
                lblBabyName.IsVisible = true;
            }
            else
            {
                lblBabyName.IsVisible = false;
            }

            if (!string.IsNullOrEmpty(_viewModel.BabyName))
            {
                var selectedTime = _viewModel.SelectedTime;

                // Hours and minutes are padded to two digits. For example, 9 h 5 min becomes "09"
                // and "05", which gives babyTime "09:05".
                var hours = selectedTime.Hours.ToString().Length == 1 ? "0" + selectedTime.Hours.ToString() : selectedTime.Hours.ToString();

                var minutes = selectedTime.Minutes.ToString().Length == 1 ? "0" + selectedTime.Minutes.ToString() : selectedTime.Minutes.ToString();

                var babyTime = string.Format("{0}:{1}", hours, minutes);
                var babyDate = _viewModel.SelectedDate.ToShortDateString();

                // The message lines are the intro text, the name, then "date time | weight", then
                // "SuperDad App:" and the two store links, joined by CRLF.
                var message = string.Format("{0}\r\n{1}\r\n{2} {3} | {4}\r\nSuperDad App:\r\n{5}\r\n{6}", SuperDad.Resources.AppResource.Introducingbaby, _viewModel.BabyName, babyDate, babyTime, _viewModel.BabyWeight, Configurations.ConfigurationManager.PlayStoreLink, Configurations.ConfigurationManager.AppStoreLink);

                // The formatted date and time are also stored on the view model so the page can
                // bind to them.
                _viewModel.BirthdayString = babyDate;
                _viewModel.BirthTimeString = babyTime;

                // Android shares the text and the selected photo directly through IShare.
                if (Device.RuntimePlatform == Device.Android)
                {
                    await DependencyService.Get<Interface.IShare>().Share(_viewModel.BabyName, message, _viewModel.SelectedImageSource);
                }

                if (Device.RuntimePlatform == Device.iOS)
                {
                    // iOS does not share here. It switches the view model to sharing mode, and
                    // ShareIOS_Clicked later captures and shares the screen.
                    _viewModel.IsSharing = true;
                    _viewModel.IsCapturing = false;
                }
            }
        }

        /// <summary>
        /// Focusing an entry hides both validation labels until the next share attempt.
        /// </summary>
        void Entry_Focused(System.Object sender, Xamarin.Forms.FocusEventArgs e)
        {
            lblBabyName.IsVisible = false;
            lblBabyWeight.IsVisible = false;
        }

        /// <summary>
        /// Returning true stops the default back navigation, so the view model's RedirectBack
        /// decides where to go.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            _viewModel.RedirectBack();

            return true;
        }

        async void ShareIOS_Clicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                var isGranted = true;

                // Only a Denied storage status leads to a request. Any other status counts as
                // granted.
                if(await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Storage) == Plugin.Permissions.Abstractions.PermissionStatus.Denied)
                {
                    isGranted = false;

                    var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(new [] { Plugin.Permissions.Abstractions.Permission.Storage });

                    if(results[Plugin.Permissions.Abstractions.Permission.Storage] == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                    {
                        isGranted = true;
                    }
                }

                if (isGranted)
                {
                    // The nav bar is hidden so it does not appear in the screenshot. The 2000 ms
                    // wait gives the page time to redraw before Capture reads the screen.
                    _viewModel.HasNavBar = false;

                    await Task.Delay(2000);

                    byte[] bytes = DependencyService.Get<Interface.IScreenShotService>().Capture();

                    MemoryStream ms = new MemoryStream(bytes);

                    // This source returns the same MemoryStream each time it is asked for one.
                    ImageSource highResolutionImageSource = ImageSource.FromStream(() =>
                    {
                        return ms;
                    });

                    await DependencyService.Get<Interface.IShare>().ShareIOS(_viewModel.BabyName, string.Empty, highResolutionImageSource);

                    await Task.Delay(2000);

                    // The bar comes back after a second 2000 ms wait, once the share call has
                    // returned.
                    _viewModel.HasNavBar = true;
                }
            }
            catch (Exception)
            {
                // If anything fails, the nav bar is restored so the page is not left without it.
                _viewModel.HasNavBar = true;
            }
        }

        /// <summary>
        /// This undoes the iOS switch made in Share_Clicked and returns the view model to capturing
        /// mode.
        /// </summary>
        void Back_Clicked(System.Object sender, System.EventArgs e)
        {
            _viewModel.IsSharing = false;
            _viewModel.IsCapturing = true;
        }
    }
}
