/*
 * Resource dictionary whose XAML-defined entries are loaded by InitializeComponent in the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Colors : ResourceDictionary
	{
		public Colors ()
		{
			InitializeComponent ();
		}
	}
}
