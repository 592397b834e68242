/*
 * Runs the photo dashboard. Button taps send MessagingCenter messages, and handlers subscribed in
 * OnAppearing add, delete or share carousel photos, open the content page, or show and hide a
 * loading popup. OnAppearing also reloads the carousel and sets layout sizes on the view model.
 * OnDisappearing removes all six subscriptions, so the handlers run only while the page is on
 * screen. A picked or captured photo is read into bytes and passed, with a stream-backed image
 * source, to a new BabyDiaryPage.
 */
using System;
using System.Collections.Generic;
using SuperDad.Views.PopUp;
using Plugin.Media;
using Plugin.Media.Abstractions;
using SuperDad.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SuperDad.Interface;
using SuperDad.Models;
using System.Threading.Tasks;
using SuperDad.Configurations;
using SuperDad.ViewModels;
using System.Linq;
using SuperDad.Controls;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup.Extensions;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardPage : ContentPage
    {
        /// <summary>
        /// Serves as the binding context; holds SliderSource, the carousel items, and the size and
        /// font values the XAML binds to.
        /// </summary>
        DashboardViewModel _viewModel;
        bool IsClicked = false;

        /// <summary>
        /// LoadingCompleteAsync removes whichever popup instance was last stored here by
        /// LoadingStartedAsync.
        /// </summary>
        LoadingPopupPage loadingPage;

        public DashboardPage(DashboardViewModel viewModel)
        {
            _viewModel = viewModel;
            // Set before InitializeComponent so the XAML bindings find the view model as soon as
            // they are created.
            BindingContext = _viewModel;
            InitializeComponent();            
        }

        /// <summary>
        /// Cancel or dismissing the sheet matches neither option, so nothing happens. IsClicked is
        /// cleared on every path, including errors, so the add button works again.
        /// </summary>
        async Task SelectPhotoMessageAsync()
        {
            try
            {
                string action = await DisplayActionSheet(AppResource.AddPhoto,
                    AppResource.Cancel, null, AppResource.PhotoGallery, AppResource.TakePicture);

                if (action == AppResource.PhotoGallery)
                {
                    await PickPhotoAsync();
                }
                else if (action == AppResource.TakePicture)
                {
                    await CapturePhotoAsync();
                }
                IsClicked = false;
            }
            catch (Exception ex)
            {
                IsClicked = false;
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Looks the item up by Id in SliderSource and removes that match from both the bound list
        /// and the diary database. If no item has that Id, nothing changes. Rethrown errors reach
        /// the DeletePhoto handler, which tracks them.
        /// </summary>
        async Task DeletePhotoAsync(CarouselItem model)
        {
            try
            {
                bool result = await DisplayAlert(AppResource.Confirm, AppResource.ConfirmDeleteImage, AppResource.Yes, AppResource.No);
                if (result)
                {
                    var obj = _viewModel.SliderSource.FirstOrDefault(k => k.Id == model.Id);
                    if (obj != null)
                    {
                        _viewModel.SliderSource.Remove(obj);
                        ConfigurationDatabase.Instance.DeleteFromBabyDiary(obj.Id);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void ShareSliderPhoto(CarouselItem model)
        {
            try
            {
                // Empty or null fields become "" so the share text never contains "null". For
                // example, the title "Smile", description "First" and date "1/2" give "Smile\r\nFirst
                // 1/2\r\nSuperDad App:\r\n…" followed by both store links.
                string title = string.IsNullOrEmpty(model.Title)?"": model.Title;
                string description = string.IsNullOrEmpty(model.Description) ? "" : model.Description;
                string date = string.IsNullOrEmpty(model.PictureDate) ? "" : model.PictureDate;
                string message = string.Format("{0}\r\n{1} {2}\r\nSuperDad App:\r\n{3}\r\n{4}", 
                    title , description, date, ConfigurationManager.PlayStoreLink , ConfigurationManager.AppStoreLink);

                // The platform IShare implementation gets the title, the combined text and the
                // item's image source.
                DependencyService.Get<IShare>().Share(title, message, model.ImageSrc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // Clearing before LoadCarousel means that returning from BabyDiaryPage shows a fresh
            // list instead of adding the loaded items to the old ones.
            _viewModel.SliderSource.Clear();
            _viewModel.LoadCarousel();

            IsClicked = false;
            int screenHeight = App.ScreenHeight;
            // The carousel height leaves fixed room for the rest of the page. For a height of 800,
            // Part1 is 440, or 380 when the width is over 600.
            _viewModel.Part1 = screenHeight - 360;

            if(App.ScreenWidth > 600)
            {
                _viewModel.Part1 = screenHeight - 420;
            }

            // Each Subscribe here is paired with an Unsubscribe in OnDisappearing, so the handlers
            // stop when the page is hidden or covered.
            MessagingCenter.Subscribe<CommandMessage>(this, "AddPhoto", async (commandMessage) =>
            {
                await SelectPhotoMessageAsync();
            });

            MessagingCenter.Subscribe<CommandMessage>(this, "DeletePhoto", async (commandMessage) =>
            {
                try
                {
                    // If Data is not a CarouselItem, the cast throws; the catch reports the error
                    // to App Center instead of crashing.
                    CarouselItem carouselItem = (CarouselItem)commandMessage.Data;
                    await DeletePhotoAsync(carouselItem);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            });

            MessagingCenter.Subscribe<CommandMessage>(this, "ShareSliderPhoto", async (commandMessage) =>
            {
                try
                {
                    CarouselItem carouselItem = (CarouselItem)commandMessage.Data;
                    ShareSliderPhoto(carouselItem);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            });

            MessagingCenter.Subscribe<CommandMessage>(this, "LoadingComplete", async (commandMessage) =>
            {
                await LoadingCompleteAsync();
            });

            MessagingCenter.Subscribe<CommandMessage>(this, "LoadingStarted", async (commandMessage) =>
            {
                await LoadingStartedAsync();
            });

            MessagingCenter.Subscribe<CommandMessage>(this, "ShowContentPage", async (commandMessage) =>
                await Navigation.PushAsync(new DashboardContentPage(new ContentViewModel())));

            // Integer division splits the width into three buttons with a 20-unit gap. For a width
            // of 390, each button is 130 - 20 = 110 wide.
            int thirdOfScreenWidth = App.ScreenWidth / 3;
            _viewModel.DashboardButtonWidth = thirdOfScreenWidth - 20;
            if(App.ScreenWidth > 600)
            {
                _viewModel.DashboardButtonMargin = new Thickness(20);
            }
            // Small Android screens, under 850 high, get font size 8 so the button labels fit.
            if (Device.OS == TargetPlatform.Android && App.ScreenHeight < 850)
            {
                _viewModel.ButtonFont = 8;
            }
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<CommandMessage>(this, "AddPhoto");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "DeletePhoto");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "ShareSliderPhoto");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "LoadingComplete");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "LoadingStarted");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "ShowContentPage");
        }

        private void AddPhoto_Clicked(object sender, EventArgs e)
        {
            // IsClicked blocks a second tap while the action sheet or picker is open. It is reset
            // when the sheet, picker or camera is done and again in OnAppearing after BabyDiaryPage closes.
            if (!IsClicked)
            {
                IsClicked = true;
                CommandMessage commandMessage = new CommandMessage("Success", null);
                MessagingCenter.Send(commandMessage, "AddPhoto");
            }
        }

        /// <summary>
        /// A null file means the user cancelled the picker. The image-source lambda opens a new
        /// stream each time the image is loaded. PhotoArray reads a separate stream to the end, so
        /// the bytes and the preview do not share a stream position.
        /// </summary>
        public async Task PickPhotoAsync()
        {
            if (!CrossMedia.Current.IsPickPhotoSupported)
            {
                await DisplayAlert("Photos Not Supported", ":( Permission not granted to photos.", "OK");
                return;
            }

            var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
            {
                PhotoSize = PhotoSize.Medium
            });

            if (file == null)
                return;

            // Keeps the add button blocked while BabyDiaryPage is being pushed.
            IsClicked = true;
            ImageSource displayImageSource = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            await Navigation.PushAsync(new BabyDiaryPage(new BabyDiaryViewModel()
            {
                PhotoArray = file.GetStream().ReadAllBytes(),
                PhotoSource = displayImageSource
            }));
        }

        /// <summary>
        /// Returning true consumes the back press, so the page is not popped. The confirm dialog is
        /// awaited on the main thread because this method must return at once. The app closes only
        /// on Android when the user answers yes.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var close = await DisplayAlert(AppResource.Closing, AppResource.CloseApp, AppResource.Yes, AppResource.No);
                if (close)
                {
                    if (Device.OS == TargetPlatform.Android)
                    {
                        DependencyService.Get<IAndroidMethods>().CloseApp();
                    }
                }
            });

            return true;
        }

        public async Task CapturePhotoAsync()
        {
            // The media plugin must be initialized before its camera-availability properties are
            // read.
            await CrossMedia.Current.Initialize();

            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
            {
                await DisplayAlert("No Camera", ":( No camera available.", "OK");
                return;
            }

            // The file name comes from the current time in file-time ticks, so photos taken at
            // different moments get different names in the Pictures directory.
            var file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
            {
                Directory = "Pictures",
                Name = DateTime.Now.ToFileTime().ToString() + ".jpg"
            });

            // A null file means the user backed out of the camera without taking a photo.
            if (file == null)
                return;

            IsClicked = true;
            ImageSource displayImageSource = ImageSource.FromStream(() =>
            {
                return file.GetStream();
            });

            await Navigation.PushAsync(new BabyDiaryPage(new BabyDiaryViewModel()
            {
                PhotoArray = file.GetStream().ReadAllBytes(),
                PhotoSource = displayImageSource
            }));
        }

        private void ShareImage_Clicked(object sender, EventArgs e)
        {
            // The tapped item arrives as the gesture's command parameter and is sent to the
            // ShareSliderPhoto subscription from OnAppearing.
            var obj = (CarouselItem)((TappedEventArgs)e).Parameter;
            CommandMessage message = new CommandMessage("Success", obj);
            MessagingCenter.Send(message, "ShareSliderPhoto");
        }

        private void DeleteImage_Clicked(object sender, EventArgs e)
        {
            // Deletion goes through the DeletePhoto message, so the confirm dialog and removal run
            // in the subscribed handler.
            var obj = (CarouselItem)((TappedEventArgs)e).Parameter;
            CommandMessage message = new CommandMessage("Success", obj);
            MessagingCenter.Send(message, "DeletePhoto");
        }

        /// <summary>
        /// Any error while pushing the popup is swallowed, so a failure here leaves the page
        /// without a loading overlay.
        /// </summary>
        public async Task LoadingStartedAsync()
        {
            try
            {
                loadingPage = new LoadingPopupPage();
                await this.Navigation.PushPopupAsync(loadingPage);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the popup stored by LoadingStartedAsync. Errors, such as when no popup is shown,
        /// are swallowed.
        /// </summary>
        public async Task LoadingCompleteAsync()
        {
            try
            {
                await this.Navigation.RemovePopupPageAsync(loadingPage);
            }
            catch
            {
            }
        }
    }
}
