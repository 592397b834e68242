/*
 * Code-behind for a reusable Xamarin.Forms view whose layout comes from XAML compiled at build
 * time.
 */
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckListTemplate : ContentView
    {
        public CheckListTemplate()
        {
            // Builds the XAML-defined content; it must run before any named elements are used.
            InitializeComponent();
        }
    }
}
