/*
 * Popup page that collects one checklist entry name, saves it as a checklist record tagged with
 * the constructor's type, broadcasts success and closes every popup. The type sits in a static
 * field, so all instances share the value from the latest construction. On closing, the frame
 * shrinks by animation before removal.
 */
using System;
using System.Threading.Tasks;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Schema;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace SuperDad.Views.PopUp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddItems : PopupPage
    {
        static string ItemType = string.Empty;
        public AddItems(string itemType)
        {
            ItemType = itemType;
            InitializeComponent ();
            
        }

        protected override void OnAppearingAnimationBegin()
        {
            base.OnAppearingAnimationBegin();

            // -1 clears any fixed height, so the frame sizes to its content again.
            FrameContainer.HeightRequest = -1;
        }

        protected override async Task OnAppearingAnimationEndAsync()
        {
        }

        protected override async Task OnDisappearingAnimationBeginAsync()
        {

            // With animation disabled the popup closes at once, without shrinking.
            if (IsAnimationEnabled == false) return;

            var taskSource = new TaskCompletionSource<bool>();

            var height = FrameContainer.Height;


            // Shrinks the height from its current value to 170 over 250 ms in 16 ms steps; the
            // finish callback waits 300 ms more before completing the task.
            FrameContainer.Animate("HideAnimation", d => FrameContainer.HeightRequest = d, height, 170, 16, 250, null,
                async (d, b) =>
                {
                    await Task.Delay(300);
                    taskSource.TrySetResult(true);
                }
                
              );

            await taskSource.Task;
        }

        private void AddItems_Clicked(object sender, EventArgs e)
        {
            var item = itemEntry.Text;

            // Null or empty text does nothing and leaves the popup open.
            if (!string.IsNullOrEmpty(item))
            {
                var model = new CheckList()
                {
                    
                    CreatedAt = DateTime.Now,
                    IsSelected = false,
                    ModifiedAt = DateTime.Now,
                    Type = ItemType
                };

                model.Name = item;

                ConfigurationDatabase.Instance.AddCheckList(model);

                MessagingCenter.Send(new CommandMessage("Success", null), "ItemAddedMessage");

                // Not awaited, so the handler returns before the popups close.
                PopupNavigation.Instance.PopAllAsync();
            }
        }
    }
}
