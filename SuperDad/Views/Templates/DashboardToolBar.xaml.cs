/*
 * Xamarin.Forms view whose layout comes entirely from its compiled XAML, with no logic in code.
 */
using FFImageLoading.Forms;
using Plugin.Media.Abstractions;

using SuperDad.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SuperDad.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardToolBar : ContentView
    {
        public DashboardToolBar()
        {
            // Builds the XAML-declared children; named elements are unset until it returns.
            InitializeComponent();
        }
    }
}
