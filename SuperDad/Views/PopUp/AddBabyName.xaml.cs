/*
 * Shows a popup that lists the stored baby names of one gender in the app's language and lets the
 * user toggle names, save those toggles or add a new name. The constructor fills the view model's
 * BabyNames from ConfigurationDatabase and clears its SelectedBabyNames. Each tap then queues a
 * BabyName copy in SelectedBabyNames, which the select button writes back. The add and select
 * buttons both write to the database, send "NameAddedMessage" through MessagingCenter and close
 * every open popup. The gender is kept in a static field, so all instances share it and the most
 * recently constructed one sets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using SuperDad.Schema;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using SuperDad.Models;

namespace SuperDad.Views.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddBabyName : PopupPage
    {
        NameFinderVewModel _viewModel = null;
        /// <summary>
        /// Static, so every instance filters and saves with the gender passed to the most recently
        /// constructed popup.
        /// </summary>
        static string babyGender = string.Empty;
        public AddBabyName(NameFinderVewModel viewModel, string gender)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            babyGender = gender;
            InitializeComponent();
            NameAddedMessage();
            // Drops selections left on the shared view model by an earlier popup, so the select
            // button saves only taps made in this one.
            _viewModel.SelectedBabyNames.Clear();
        }
        protected override void OnAppearingAnimationBegin()
        {
            base.OnAppearingAnimationBegin();
            // -1 clears any height left by the hide animation, so the frame sizes itself to its
            // content again.
            FrameContainer.HeightRequest = -1;
        }
        protected override async Task OnAppearingAnimationEndAsync()
        {
        }

        private void NameAddedMessage()
        {
            List<BabyName> babyNames = null;
            var storedNames = ConfigurationDatabase.Instance.GetBabyNames();
            if (storedNames != null && storedNames.Count > 0)
            {
                // The language is matched by substring of App.AppLanguage. Italian is checked
                // first, and any other language falls back to the base Name.
                bool isItalian = App.AppLanguage.Contains(SupportedLanguage.italian.ToString());
                bool isSpanish = App.AppLanguage.Contains(SupportedLanguage.spanish.ToString());
                if (isItalian)
                {
                    // Rows with no Italian text are left out, and the Spanish and base branches do
                    // the same with their own field.
                    babyNames = storedNames.Where(k => k.Gender == babyGender && k.Name_IT != null).OrderByDescending(k => k.Name_IT).ToList();
                }
                else if (isSpanish)
                {
                    babyNames = storedNames.Where(k => k.Gender == babyGender && k.Name_ES != null).OrderByDescending(k => k.Name_ES).ToList();
                }
                else
                {
                    babyNames = storedNames.Where(k => k.Gender == babyGender && k.Name != null).OrderByDescending(k => k.Name).ToList();
                }
                _viewModel.MaleBabyNames.Clear();
                // Walking the descending list backwards adds names in ascending order. For
                // example, a sorted list of Marco, Luca, Anna is added as Anna, Luca, Marco.
                for (int i = babyNames.Count - 1; i >= 0; i--)
                {
                    if (isItalian)
                    {
                        // Overwrites the loaded entity's Name with the Italian text so the row
                        // shows it. This is why ListView_ItemTapped reads the base name back from
                        // the database.
                        babyNames[i].Name = babyNames[i].Name_IT;
                        // CheckImage mirrors IsSelected here, and ListView_ItemTapped keeps the
                        // two in step on every tap.
                        var model = new BabyNameModel
                        {
                            Gender = babyNames[i].Gender,
                            Id = babyNames[i].Id,
                            IsSelected = babyNames[i].IsSelected,
                            Name = babyNames[i].Name,
                            Name_IT = babyNames[i].Name_IT,
                            Name_ES = babyNames[i].Name_ES,
                            CheckImage = babyNames[i].IsSelected ? "active_check.png" : "inactive_check.png"
                        };
                        _viewModel.BabyNames.Add(model);
                    }
                    else if (isSpanish)
                    {
                        babyNames[i].Name = babyNames[i].Name_ES;
                        var model = new BabyNameModel
                        {
                            Gender = babyNames[i].Gender,
                            Id = babyNames[i].Id,
                            IsSelected = babyNames[i].IsSelected,
                            Name = babyNames[i].Name,
                            Name_IT = babyNames[i].Name_IT,
                            Name_ES = babyNames[i].Name_ES,
                            CheckImage = babyNames[i].IsSelected ? "active_check.png" : "inactive_check.png"
                        };
                        _viewModel.BabyNames.Add(model);
                    }
                    else
                    {
                        var model = new BabyNameModel
                        {
                            Gender = babyNames[i].Gender,
                            Id = babyNames[i].Id,
                            IsSelected = babyNames[i].IsSelected,
                            Name = babyNames[i].Name,
                            Name_IT = babyNames[i].Name_IT,
                            Name_ES = babyNames[i].Name_ES,
                            CheckImage = babyNames[i].IsSelected ? "active_check.png" : "inactive_check.png"
                        };
                        _viewModel.BabyNames.Add(model);
                    }
                }
            }
            else
            {
                // With no stored names at all, both gender lists are emptied.
                _viewModel.MaleBabyNames.Clear();
                _viewModel.FemaleBabyNames.Clear();
            }
        }

        protected override async Task OnDisappearingAnimationBeginAsync()
        {
            // With animation turned off, the popup closes at once without shrinking.
            if (!IsAnimationEnabled)
                return;
            var taskSource = new TaskCompletionSource<bool>();
            var height = FrameContainer.Height;
            // Shrinks the frame's requested height from its current height to 170 over 250 ms,
            // updating every 16 ms.
            FrameContainer.Animate("HideAnimation",
                d =>
                {
                    FrameContainer.HeightRequest = d;
                },
                height,
                170,
                16,
                250,
                finished: async (d, b) =>
                {
                    // The extra 300 ms pause holds the close back, because the method returns only
                    // once taskSource completes.
                    await Task.Delay(300);
                    taskSource.TrySetResult(true);
                });
            await taskSource.Task;
        }

        private void AddBabyName_Clicked(object sender, EventArgs e)
        {
            var name = BabyNameEntry.Text;
            // Null or empty text does nothing, and the popup stays open.
            if (name != null && !string.IsNullOrEmpty(name))
            {
                // The typed text fills all three language fields, so the new name passes the
                // filter whatever the app language. It also starts out selected.
                var babyName = new BabyName
                {
                    Name = name,
                    Name_IT = name,
                    Name_ES = name,
                    Gender = babyGender,
                    IsSelected = true,
                };
                ConfigurationDatabase.Instance.AddBabyName(babyName);
                // Subscribers to "NameAddedMessage" are notified, then all popups are closed, not
                // just this one.
                MessagingCenter.Send(new CommandMessage("Success"), "NameAddedMessage");
                Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
            }
        }
        private void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var name = (BabyNameModel)e.Item;
            name.IsSelected = !name.IsSelected;
            name.CheckImage = name.IsSelected ? "active_check.png" : "inactive_check.png";

            // Each tap queues a new copy, so tapping a row twice queues two entries. They are
            // applied in tap order, so the row's last state is what ends up stored.
            var babyName = new BabyName
            {
                Id = name.Id,
                Gender = name.Gender,
                IsSelected = name.IsSelected,
                // The row's Name shows the localized text, so the stored base name is kept.
                Name = ConfigurationDatabase.Instance.GetBabyNameById(name.Id).Name,
                Name_IT = name.Name_IT,
                Name_ES = name.Name_ES,
            };
            _viewModel.SelectedBabyNames.Add(babyName);
        }
        private void SelectBabyName_Clicked(object sender, EventArgs e)
        {
            // With nothing tapped, the button does nothing and the popup stays open.
            if (_viewModel.SelectedBabyNames.Count > 0)
            {
                foreach (var item in _viewModel.SelectedBabyNames)
                {
                    ConfigurationDatabase.Instance.UpdateBabyName(item);
                }
                MessagingCenter.Send(new CommandMessage("Success"), "NameAddedMessage");
                Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync();
            }
        }
    }
}
