using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoSharingPage : ContentPage
    {
        /// <summary>
        /// The constructor never calls InitializeComponent, so the XAML content of this page is not
        /// built.
        /// </summary>
        public PhotoSharingPage()
        {
           
        }
    }
}
