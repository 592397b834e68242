/*
 * Xamarin.Forms view whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardModules : ContentView
    {
        public DashboardModules()
        {
            // Builds the XAML-declared children.
            InitializeComponent();
        }
    }
}
