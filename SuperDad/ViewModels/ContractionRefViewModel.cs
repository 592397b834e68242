/*
 * Supplies HTML content for a contraction reference page, starting empty until set.
 */
using SuperDad.Views;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class ContractionRefViewModel : BaseViewModel
    {
        string htmlContent = string.Empty;
        public string HtmlContent { get => htmlContent; set => SetProperty(ref htmlContent, value); }

        public ContractionRefViewModel()
        {
            
        }
    }
}
