/*
 * Shows a baby diary page bound to the given view model, then sets that model's title image height
 * by device type: 600 on tablets, 400 otherwise.
 */
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BabyDiaryPage : ContentPage
    {
        private BabyDiaryViewModel _viewModel;

        public BabyDiaryPage(BabyDiaryViewModel viewModel)
        {
            _viewModel = viewModel;
            // Set before InitializeComponent, so XAML bindings see the view model as soon as they
            // are built.
            BindingContext = _viewModel;
            
            InitializeComponent();

            if (Device.Idiom == TargetIdiom.Tablet)
            {
                _viewModel.TitleImageHeight = 600;
            }
            else
            {
                // Any non-tablet idiom, including phone and desktop, gets this height.
                _viewModel.TitleImageHeight = 400;
            }
        }
    }
}
