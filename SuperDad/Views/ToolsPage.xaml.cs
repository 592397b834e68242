/*
 * Shows a page bound to the supplied ToolsViewModel, taking its title from it and recolouring the
 * app's navigation bar before building the XAML layout.
 */
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ToolsPage : ContentPage
    {
        private ToolsViewModel _viewModel;
        public ToolsPage(ToolsViewModel viewModel)
        {
            _viewModel = viewModel;
            this.BindingContext = this._viewModel;
            ((NavigationPage)Application.Current.MainPage).BarBackgroundColor = (Color)Application.Current.Resources["NavColor"];
            Title = _viewModel.Title;
            InitializeComponent();
        }
        
    }
}
