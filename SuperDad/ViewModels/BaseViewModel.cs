/*
 * Gives view models SetProperty, which stores a value and raises PropertyChanged only when it
 * differs. It also adds busy, title and dashboard layout values whose defaults a derived view
 * model may resize. Its commands either push pages onto the main page's navigation stack, or
 * record a content key in the session and announce it over MessagingCenter. LoadAsync and
 * UnloadAsync do nothing here and are meant to be overridden.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Views;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    /// <summary>
    /// Base of every view model: change notification, title and busy flag, load and unload hooks,
    /// and the sizes and commands that the dashboard templates bind on both dashboards.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        bool isBusy;
        public bool IsBusy { get { return isBusy; } set { SetProperty(ref isBusy, value); } }

        string title = string.Empty;
        public string Title { get { return title; } set { SetProperty(ref title, value); } }

        /// <summary>
        /// The defaults (100 wide, font 12, logo.png and tools.png) hold until a derived view model
        /// sets them, and each set notifies bound views.
        /// </summary>
        double dashboardButtonWidth = 100;
        public double DashboardButtonWidth { get { return dashboardButtonWidth; } set { SetProperty(ref dashboardButtonWidth, value); } }

        Thickness dashboardButtonMargin;
        public Thickness DashboardButtonMargin { get { return dashboardButtonMargin; } set { SetProperty(ref dashboardButtonMargin, value); } }

        double buttonFont = 12;
        public double ButtonFont { get { return buttonFont; } set { SetProperty(ref buttonFont, value); } }

        string logoName = "logo.png";
        public string LogoName { get { return logoName; } set { SetProperty(ref logoName, value); } }

        string toolsImage = "tools.png";
        public string ToolsImage { get { return toolsImage; } set { SetProperty(ref toolsImage, value); } }

        /// <summary>
        /// A heading tile's key, such as "Birth", picks the content; the dashboard that listens
        /// for "ShowContentPage" opens it.
        /// </summary>
        public ICommand ShowContentCommand => new Command<object>(key =>
        {
            // The message carries only "Success", so the chosen key reaches its listener through
            // SessionManager; it is stored before the message goes out.
            SessionManager.Instance.ContentKey = key.ToString();
            MessagingCenter.Send(new CommandMessage("Success"), "ShowContentPage");
        });

        /// <summary>
        /// Like ShowContentCommand, each read of these properties builds a new Command, and each
        /// pushes its page onto Application.Current.MainPage's navigation stack.
        /// </summary>
        public ICommand GoToToolsCommand => new Command(async () =>
            await Application.Current.MainPage.Navigation.PushAsync(new ToolsPage(new ToolsViewModel())));

        /// <summary>
        /// The setup page is reused for settings; IsFromSettings set to true tells its view model
        /// which way it was entered.
        /// </summary>
        public ICommand GoToSettingCommand => new Command(async () =>
            await Application.Current.MainPage.Navigation.PushAsync(new InitialPage(new IntialViewModel { IsFromSettings = true })));

        public ICommand GoToDisclaimerCommand => new Command(async () =>
            await Application.Current.MainPage.Navigation.PushAsync(new DisclaimerPage(new DisclaimerViewModel())));

        /// <summary>
        /// Hooks for subclasses; the base versions finish at once with nothing to do.
        /// </summary>
        public virtual Task LoadAsync()
        {
            return Task.CompletedTask;
        }

        public virtual Task UnloadAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// propertyName defaults to the calling property's name through CallerMemberName, so
        /// setters pass only the field and the value.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
        {
            // Values that are equal by the type's default comparer leave the field unchanged and
            // raise no event. For example, setting Title to its current text returns false.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            // The field is written before the event, so handlers that read the property see the
            // new value.
            OnPropertyChanged(propertyName);
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Raises nothing when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
