using Xamarin.Forms;

namespace SuperDad.Controls
{
    /// <summary>
    /// A button whose rounded corners the platform renderer draws.
    /// </summary>
    public class RoundedButton : Button
    {
    }
}
