/*
 * Sets up the checklists page by giving it and the supplied view model the same title, recoloring
 * the app's main navigation bar from the "NavColor" resource, and binding the page to that view
 * model.
 */
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckListPage : ContentPage
	{
		CheckListVewModel _viewModel;

		public CheckListPage(CheckListVewModel viewModel)
		{
            _viewModel = viewModel;
            // The chained assignment sets the page's Title first, then copies it to the view
            // model.
            _viewModel.Title = Title = "Checklists";
            ((NavigationPage)Application.Current.MainPage).BarBackgroundColor = (Color)Application.Current.Resources["NavColor"];
            BindingContext = _viewModel;
            InitializeComponent();
		}
	}
}
