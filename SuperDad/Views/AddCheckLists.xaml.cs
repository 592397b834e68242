/*
 * Shows one checklist type from ConfigurationDatabase as a stack of CheckListTemplate views, with
 * a completed/total status kept on the view model. The constructor stores the type, sets the title
 * from it and builds the list. The popup message, a selection toggle and a delete each end by
 * calling ItemAddedMessage, which reloads from the database and rebuilds both the view model's
 * list and the layout. The page listens for that message only while visible: it subscribes on
 * appearing and unsubscribes on disappearing.
 */
using System;
using System.Linq;
using Rg.Plugins.Popup.Extensions;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Models;
using SuperDad.Resources;
using SuperDad.Schema;
using SuperDad.ViewModels;
using SuperDad.Views.PopUp;
using SuperDad.Views.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddCheckLists : ContentPage
    {
        private readonly AddCheckListViewModel _viewModel;
        /// <summary>
        /// Static, so every instance of the page shares it, and constructing a page with another
        /// type also changes the type used by earlier instances.
        /// </summary>
        private static string ItemType = string.Empty;

        public AddCheckLists(AddCheckListViewModel viewModel, string type)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            (Application.Current.MainPage as NavigationPage).BarBackgroundColor = (Color)Application.Current.Resources["NavColor"];

            // Set before SetTitle and ItemAddedMessage, since both read it.
            ItemType = type;
            SetTitle();
            InitializeComponent();
            // Must follow InitializeComponent, because it fills CheckListItemLayout, which the
            // XAML creates.
            ItemAddedMessage();
        }

        private void SetTitle()
        {
            // Any other type leaves Title unchanged.
            if (ItemType == "hospitalBag")
            {
                _viewModel.Title = AppResource.HospitalBag;
            }
            else if (ItemType == "goinghome")
            {
                _viewModel.Title = AppResource.BabyEssentials;
            }
            else if (ItemType == "pregnancy")
            {
                _viewModel.Title = AppResource.PregnancyToDo;
            }
        }

        private void AddItems_Clicked(object sender, EventArgs e)
        {
            // The popup gets the same type; this page refreshes when the ItemAddedMessage message
            // arrives.
            Navigation.PushPopupAsync(new AddItems(ItemType));
        }

        private void ItemAddedMessage()
        {
            var checkLists = ConfigurationDatabase.Instance.GetCheckListByType(ItemType);
            // The layout is cleared on every call, and the view model's list is cleared in both
            // branches below.
            CheckListItemLayout.Children.Clear();
            if (checkLists != null && checkLists.Count > 0)
            {
                _viewModel.CheckList.Clear();
                int completedCount = 0;
                foreach (var item in checkLists)
                {
                    var model = new CheckListModel
                    {
                        CreatedAt = item.CreatedAt,
                        Id = item.Id,
                        IsSelected = item.IsSelected,
                        ModifiedAt = item.ModifiedAt,
                        Name = item.Name,
                        Type = item.Type,
                        CheckImage = item.IsSelected ? "active_check.png" : "inactive_check.png"
                    };
                    // Rows with a null or empty name are neither counted nor shown.
                    if (!string.IsNullOrEmpty(model.Name))
                    {
                        if (model.IsSelected)
                        {
                            completedCount++;
                        }

                        _viewModel.CheckList.Add(model);
                        var data = new CheckListTemplate
                        {
                            BindingContext = model
                        };
                        CheckListItemLayout.Children.Add(data);
                    }
                }

                // Example: five named items with two selected give "2/5", so the status text shows
                // and the check stays hidden. When every row has an empty name, both counts are 0
                // and the branch at 105 shows the check.
                int totalCount = _viewModel.CheckList.Count;
                _viewModel.CheckStatus = $"{completedCount}/{totalCount}";
                if (completedCount == 0)
                {
                    _viewModel.CheckVisible = _viewModel.CheckStatusVisible = false;
                }

                if (completedCount < totalCount)
                {
                    _viewModel.CheckStatusVisible = true;
                    _viewModel.CheckVisible = false;
                }
                else if (totalCount == completedCount)
                {
                    _viewModel.CheckStatusVisible = false;
                    _viewModel.CheckVisible = true;
                }
            }
            else
            {
                _viewModel.CheckList.Clear();
                _viewModel.CheckStatusVisible = false;
                _viewModel.CheckVisible = false;
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The subscription is keyed to this page instance, and OnDisappearing removes it with
            // the same key.
            MessagingCenter.Subscribe<CommandMessage>(this, "ItemAddedMessage", (commandMessage) =>
            {
                ItemAddedMessage();
            });
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<CommandMessage>(this, "ItemAddedMessage");
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = (CheckListModel)e.SelectedItem;
            if (item != null)
            {
                // Toggles the flag, saves it, then reloads so the counts and check images match
                // the database.
                item.IsSelected = !item.IsSelected;
                ConfigurationDatabase.Instance.UpdateCheckList(item);
                ItemAddedMessage();
            }
        }

        private void ImageButton_Clicked(object sender, EventArgs e)
        {
            // Expects tap arguments whose Parameter holds the item id, converted with
            // Convert.ToInt32.
            var eventArg = (TappedEventArgs)e;
            var id = eventArg.Parameter;
            ConfigurationDatabase.Instance.DeleteCheckList(Convert.ToInt32(id));
            var item = _viewModel.CheckList.FirstOrDefault(k => k.Id == Convert.ToInt32(id));
            if (item != null)
            {
                // Marks the matching in-memory model before the list is rebuilt from the database.
                item.IsDeleted = true;
            }
            ItemAddedMessage();
        }
    }
}
