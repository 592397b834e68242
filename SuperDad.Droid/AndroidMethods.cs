using SuperDad.Interface;
using Xamarin.Forms;

[assembly: Dependency(typeof(SuperDad.Droid.AndroidMethods))]
namespace SuperDad.Droid
{
    public class AndroidMethods : IAndroidMethods
    {
        // Ends the app's activities: the app closes.
        public void CloseApp() => MainActivity.Instance.FinishAffinity();
    }
}
