/*
 * Code-behind for a XAML resource dictionary compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace SuperDad.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Fonts : Xamarin.Forms.ResourceDictionary
    {
        public Fonts()
        {
            // Loads the resources declared in the paired XAML.
            InitializeComponent();
        }
    }
}
