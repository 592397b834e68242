/*
 * Runs the dashboard shown before the birth. When the page appears it sizes the layout rows and
 * buttons from the screen dimensions and loads the view model. It then subscribes to three
 * messages and starts the view model's timer. Each timer message swaps the visible week and day
 * counters. The "BabyBorn" and "ShowContentPage" messages open other pages. OnDisappearing unloads
 * the view model, removes the subscriptions and stops the timer.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Interface;
using SuperDad.Models;
using SuperDad.Resources;
using SuperDad.Services;
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardBeforeBirthPage : ContentPage
    {
        private DashboardBeforeBirthViewModel _viewModel;
        /// <summary>
        /// Set by whichever branch of TimerEvent runs so the second check is skipped in the same
        /// call, then reset at the end.
        /// </summary>
        private bool eventTrigger;

        public DashboardBeforeBirthPage(DashboardBeforeBirthViewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            Title = "Super Dad";
            InitializeComponent();
        }

        private async void BabyBorn()
        {
            // The alert returns true only for "Ok"; only then is the birth flag stored and the
            // baby-born page pushed.
            var answer = await DisplayAlert(AppResource.Babywasborn, AppResource.PressOk, "Ok",
                AppResource.Cancel);
            if (answer)
            {
                ConfigurationDatabase.Instance.BabyIsBorn(true);
                await Navigation.PushAsync(new BabyBorn(new BabyBornViewModel()));
            }
        }

        private async void ShowContentPage()
        {
            await Navigation.PushAsync(new DashboardContentPage(new ContentViewModel()));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            _viewModel.IsBusy = true;

            // Zero-duration fades reset the counters at once, so each appearance starts with weeks
            // visible and days hidden.
            await WeekCountLabel.FadeTo(1, 0, null);
            await WeeksLabel.FadeTo(1, 0, null);
            await DaysCountLabel.FadeTo(0, 0, null);
            await DaysLabel.FadeTo(0, 0, null);

            var localScreenHeight = App.ScreenHeight;
            // Rows are percentages of screen height; a height of 800 gives rows of 64, 64, 80, 200
            // and 120, and parts of 480 and 320.
            _viewModel.Row1 = localScreenHeight* 8/100;
            _viewModel.Row2 = localScreenHeight * 8 / 100;
            _viewModel.Row3 = localScreenHeight * 10 / 100;
            _viewModel.Row4 = localScreenHeight * 25 / 100;
            _viewModel.Row5 = localScreenHeight * 15 / 100;

            _viewModel.Part1 = localScreenHeight * 60 / 100;
            _viewModel.Part2 = localScreenHeight * 40 / 100;

            // Loading is awaited before the subscriptions and timer start, so timer messages
            // arrive only after the view model has loaded.
            await (BindingContext as BaseViewModel)?.LoadAsync();

            // Subscriptions are keyed to this page and removed in OnDisappearing, so each
            // appearance registers each handler once.
            MessagingCenter.Subscribe<CommandMessage>(this, @"BabyBorn", commandMessage => { BabyBorn(); });
            MessagingCenter.Subscribe<CommandMessage>(this, @"ShowContentPage",
                commandMessage => { ShowContentPage(); });
            MessagingCenter.Subscribe<CommandMessage>(this, @"TimerEvent",
                async (commandMessage) => { await TimerEvent(); });
            _viewModel.StartTimer();

            // A width of 900 gives buttons 280 wide, and because 900 is over 600 they also get a
            // margin of 20.
            var thirdOfScreenWidth = App.ScreenWidth / 3;
            _viewModel.DashboardButtonWidth = thirdOfScreenWidth - 20;
            if (App.ScreenWidth>600)
            {
                _viewModel.DashboardButtonMargin = 20;
            }

            if (Device.OS == TargetPlatform.Android)
            {
                // Android screens shorter than 850 get a thinner stroke and an 8-point button
                // font.
                if (App.ScreenHeight<850)
                {
                    _viewModel.StrokeWidth = 50;
                    _viewModel.ButtonFont = 8;
                }
            }

            _viewModel.IsBusy = false;
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            await (BindingContext as BaseViewModel)?.UnloadAsync();
            MessagingCenter.Unsubscribe<CommandMessage>(this, @"BabyBorn");
            MessagingCenter.Unsubscribe<CommandMessage>(this, @"ShowContentPage");
            MessagingCenter.Unsubscribe<CommandMessage>(this, @"TimerEvent");
            _viewModel.StopTimer();
            // Leaving the page clears the flag that gates navigation to the timeline.
            _viewModel.EnableTimeLine = false;
        }

        private async Task TimerEvent()
        {
            uint fadeToTime = 500;
            var option = Easing.SpringIn;

            // Each fade is awaited in turn for 500 ms, so one swap takes about two seconds before
            // the flags flip.
            if (_viewModel.ShowWeeks && !eventTrigger)
            {
                // Hide it
                await WeekCountLabel.FadeTo(0, fadeToTime, option);
                await WeeksLabel.FadeTo(0, fadeToTime, option);

                // Show it
                await DaysCountLabel.FadeTo(1, fadeToTime, option);
                await DaysLabel.FadeTo(1, fadeToTime, option);

                _viewModel.ShowDays = true;
                _viewModel.ShowWeeks = false;
                eventTrigger = true;
            }

            // Without eventTrigger, the first branch setting ShowDays would let this branch swap
            // the labels straight back in the same call.
            if (_viewModel.ShowDays && !eventTrigger)
            {
                // Hide it
                await DaysCountLabel.FadeTo(0, fadeToTime, option);
                await DaysLabel.FadeTo(0, fadeToTime, option);

                // Show it
                await WeekCountLabel.FadeTo(1, fadeToTime, option);
                await WeeksLabel.FadeTo(1, fadeToTime, option);

                _viewModel.ShowDays = false;
                _viewModel.ShowWeeks = true;
                eventTrigger = true;
            }

            eventTrigger = false;
        }

        private void ImageButton_Clicked(object sender, System.EventArgs e)
        {
            var button = sender as ImageButton;
            var dataContext = button.BindingContext;
        }

        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            // Returning true consumes the back press. The app is closed through the Android
            // service only when the user answers Yes on Android.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var result = await DisplayAlert(AppResource.Closing, AppResource.CloseApp, AppResource.Yes,
                    AppResource.No);
                if (result)
                    if (Device.OS == TargetPlatform.Android)
                        DependencyService.Get<IAndroidMethods>().CloseApp();
            });
            return true;
        }

        private void GoToTimeLineCommand(object sender, System.EventArgs e)
        {
            _viewModel.IsBusy = true;
            // EnableTimeLine works as a one-shot guard: it is cleared after the push, so further
            // taps do nothing until the view model sets it again.
            if (_viewModel.EnableTimeLine)
            {
                // The timeline data is wrapped in a new ObservableCollection that is handed to the
                // timeline page's view model.
                var localModel = new ObservableCollection<TimeLineModel>(TimeLineService.GetTimeLineData());
                Navigation.PushAsync(new TimeLinePage(new TimeLineViewModel(localModel)));
                _viewModel.EnableTimeLine = false;
            }

            _viewModel.IsBusy = false;
        }
    }
}
