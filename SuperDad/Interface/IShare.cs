using System.Threading.Tasks;
using Xamarin.Forms;

namespace SuperDad.Interface
{
    /// <summary>
    /// Hands a text and a picture to the platform's share sheet.
    /// </summary>
    public interface IShare
    {
        Task Share(string title, string message, ImageSource image);

        Task ShareIOS(string title, string message, ImageSource image);
    }
}
