/*
 * Shows the baby names the user has selected, split into a male and a female section, and rebuilds
 * them from ConfigurationDatabase whenever they change. The constructor binds the view model,
 * builds the lists, then sizes the sections from the stored baby's gender. NameAddedMessage
 * filters the stored names by selection and current language, copies them into the view model
 * collections and regenerates the child views of both layouts. While the page is visible,
 * messenger messages trigger a rebuild or a confirmed reset, and deselecting a name through its
 * image button saves the change and rebuilds.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using System.Linq;
using SuperDad.Controls;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using SuperDad.Configurations;
using SuperDad.Schema;
using Rg.Plugins.Popup.Extensions;
using SuperDad.Resources;
using SuperDad.ViewModels;
using SuperDad.Views.PopUp;
using SuperDad.Models;
using SuperDad.Views.Templates;

namespace SuperDad.Views
{
    public partial class NameFinderPage : ContentPage
    {
        NameFinderVewModel _viewModel;

        public NameFinderPage(NameFinderVewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            ((NavigationPage)Application.Current.MainPage).BarBackgroundColor = (Color)Application.Current.Resources["NavColor"];
            InitializeComponent();

            // Runs after InitializeComponent because it fills MaleBabyNameLayout and
            // FemaleBabyNameLayout, which only exist once the XAML is loaded.
            NameAddedMessage();

            var baby = ConfigurationDatabase.Instance.GetBaby();
            // Gender "1" hides the female section and "2" hides the male one, and the single
            // remaining section gets the screen height minus 260. Otherwise both sections show at
            // half height minus 180; with a height of 800 that is 220 each instead of 540.
            if (!string.IsNullOrEmpty(baby.Gender) && baby.Gender == "1")
            {
                _viewModel.IsFemale = false;
                _viewModel.SectionHeight = App.ScreenHeight - 260;
            }
            else if (!string.IsNullOrEmpty(baby.Gender) && baby.Gender == "2")
            {
                _viewModel.IsMale = false;
                _viewModel.SectionHeight = App.ScreenHeight - 260;
            }
            else
            {
                _viewModel.SectionHeight = App.ScreenHeight / 2 - 180;
            }
        }
        void NameAddedMessage()
        {
            var currentLanguage = App.AppLanguage;
            List<Schema.BabyName> maleNames = null;
            List<Schema.BabyName> femaleNames = null;
            var babyNames = ConfigurationDatabase.Instance.GetBabyNames();
            if (babyNames != null && babyNames.Count > 0)
            {
                // The language match uses Contains on App.AppLanguage, and Italian is tested
                // before Spanish. A name is kept only if it is selected and has text in the active
                // language's field.
                if (currentLanguage.Contains(SupportedLanguage.italian.ToString()))
                {
                    // Sorting descending and then walking the list from its end adds names in
                    // ascending order: C, B, A is read back as A, B, C.
                    maleNames = babyNames.Where(k => k.Gender == "male" && k.Name_IT != null && k.IsSelected == true).OrderByDescending(k => k.Name_IT).ToList();
                    femaleNames = babyNames.Where(k => k.Gender == "female" && k.Name_IT != null && k.IsSelected == true).OrderByDescending(k => k.Name_IT).ToList();
                }
                else if (currentLanguage.Contains(SupportedLanguage.spanish.ToString()))
                {
                    maleNames = babyNames.Where(k => k.Gender == "male" && k.Name_ES != null && k.IsSelected == true).OrderByDescending(k => k.Name_ES).ToList();
                    femaleNames = babyNames.Where(k => k.Gender == "female" && k.Name_ES != null && k.IsSelected == true).OrderByDescending(k => k.Name_ES).ToList();
                }
                else
                {
                    maleNames = babyNames.Where(k => k.Gender == "male" && k.Name != null && k.IsSelected == true).OrderByDescending(k => k.Name).ToList();
                    femaleNames = babyNames.Where(k => k.Gender == "female" && k.Name != null && k.IsSelected == true).OrderByDescending(k => k.Name).ToList();
                }

                _viewModel.MaleBabyNames.Clear();
                for (int i = maleNames.Count - 1; i >= 0; i--)
                {

                    // Overwrites Name on the loaded records with the localized text, so the
                    // model's Name is what gets displayed. This change stays in memory and is not
                    // saved here.
                    if (currentLanguage.Contains(SupportedLanguage.italian.ToString()))
                    {
                        maleNames[i].Name = maleNames[i].Name_IT;
                    }
                    else if (currentLanguage.Contains(SupportedLanguage.spanish.ToString()))
                    {
                        maleNames[i].Name = maleNames[i].Name_ES;
                    }
                    // Only Id, Gender, IsSelected, Name and Name_IT are copied into the model.
                    _viewModel.MaleBabyNames.Add(new BabyNameModel { Id = maleNames[i].Id, Gender = maleNames[i].Gender, IsSelected = maleNames[i].IsSelected, Name = maleNames[i].Name, Name_IT = maleNames[i].Name_IT });
                }

                _viewModel.FemaleBabyNames.Clear();
                for (int i = femaleNames.Count - 1; i >= 0; i--)
                {
                    if (currentLanguage.Contains(SupportedLanguage.italian.ToString()))
                    {
                        femaleNames[i].Name = femaleNames[i].Name_IT;
                    }
                    else if (currentLanguage.Contains(SupportedLanguage.spanish.ToString()))
                    {
                        femaleNames[i].Name = femaleNames[i].Name_ES;
                    }
                    _viewModel.FemaleBabyNames.Add(new BabyNameModel { Id = femaleNames[i].Id, Gender = femaleNames[i].Gender, IsSelected = femaleNames[i].IsSelected, Name = femaleNames[i].Name, Name_IT = femaleNames[i].Name_IT });
                }

                // The reset button is enabled while at least one name is listed in either section.
                if (_viewModel.MaleBabyNames.Count > 0 || _viewModel.FemaleBabyNames.Count > 0)
                {
                    _viewModel.EnableResetButton = true;
                }
                else if (_viewModel.MaleBabyNames.Count == 0 && _viewModel.FemaleBabyNames.Count == 0)
                {
                    _viewModel.EnableResetButton = false;
                }

                // Clearing before adding keeps repeated rebuilds from duplicating entries. Each
                // Templates.BabyName view is bound to one model.
                MaleBabyNameLayout.Children.Clear();
                foreach (var name in _viewModel.MaleBabyNames)
                {
                    var view = new Templates.BabyName();
                    view.BindingContext = name;
                    MaleBabyNameLayout.Children.Add(view);
                }

                FemaleBabyNameLayout.Children.Clear();
                foreach (var name in _viewModel.FemaleBabyNames)
                {
                    var view = new Templates.BabyName();
                    view.BindingContext = name;
                    FemaleBabyNameLayout.Children.Add(view);
                }
            }
            else
            {
                _viewModel.MaleBabyNames.Clear();
                _viewModel.FemaleBabyNames.Clear();
            }
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Subscribing here and unsubscribing in OnDisappearing means messages are handled only
            // while the page is visible. It also keeps a page that reappears from holding two
            // subscriptions.
            MessagingCenter.Subscribe<CommandMessage>(this, "NameAddedMessage", (commandMessage) =>
            {
                NameAddedMessage();
            });
            MessagingCenter.Subscribe<CommandMessage>(this, "ResetBabyNamesMessage", async (commandMessage) =>
            {
                await ResetBabyNamesAsync();
            });
        }

        async Task ResetBabyNamesAsync()
        {
            // Names are cleared and the lists rebuilt only when the user confirms.
            var okay = await DisplayAlert(AppResource.Reset, AppResource.ResetBabyNamesMessage, AppResource.Yes, AppResource.No);
            if (okay)
            {
                ConfigurationDatabase.Instance.ClearBabyNames();
                NameAddedMessage();
            }
        }
        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<CommandMessage>(this, "NameAddedMessage");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "ResetBabyNamesMessage");
        }

        void Add_Clicked(System.Object sender, System.EventArgs e)
        {
            // The button's CommandParameter is passed to the popup as its type string, together
            // with a new view model rather than this page's.
            var type = ((Button)sender).CommandParameter.ToString();
            Navigation.PushPopupAsync(new AddBabyName(new NameFinderVewModel(), type));
        }
        void ImageButton_Clicked(System.Object sender, System.EventArgs e)
        {
            // The id is converted to a long for the lookup. Marking the record unselected and
            // saving it makes the rebuild drop it, since only selected names are listed.
            var id = ((ImageButton)sender).CommandParameter;

            var name = ConfigurationDatabase.Instance.GetBabyNameById(Convert.ToInt64(id));
            name.IsSelected = false;
            ConfigurationDatabase.Instance.UpdateBabyName(name);

            NameAddedMessage();
        }
    }
}
