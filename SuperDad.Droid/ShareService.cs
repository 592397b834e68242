/*
 * Builds an Android send intent that carries the title as its subject and the message as its text.
 * When a picture is given, it is copied to a JPEG file in the app's home folder and that file's
 * address is attached. The chooser then lets the user pick the receiving app. OpenAsync turns the
 * Xamarin.Forms image source into the stream that gets copied.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using SuperDad.Interface;
using Xamarin.Forms;

[assembly: Dependency(typeof(SuperDad.Droid.ShareService))]
namespace SuperDad.Droid
{
    // Hands the text and the picture to the share sheet: the picture is written to a file that the
    // receiving app reads.
    public class ShareService : IShare
    {
        public async Task Share(string title, string message, ImageSource image)
        {
            var intent = new Intent(Intent.ActionSend);
            // Without a picture the intent is plain text; with one it is typed as JPEG, whatever
            // format the source's bytes are in.
            intent.SetType(image == null ? "text/plain" : "image/jpeg");
            intent.PutExtra(Intent.ExtraSubject, title ?? "");
            intent.PutExtra(Intent.ExtraText, message ?? "");
            if (image != null)
            {
                // Every share writes over this same file, so a later share replaces the earlier
                // picture.
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "SuperDadShare.jpg");
                using (var picture = await OpenAsync(image))
                using (var file = File.Create(path))
                    await picture.CopyToAsync(file);
                intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.Parse(new Uri(path).AbsoluteUri));
            }
            MainActivity.Instance.StartActivity(Intent.CreateChooser(intent, title ?? ""));
        }

        // The iOS share of a screenshot; on Android the same share sheet.
        public Task ShareIOS(string title, string message, ImageSource image) => Share(title, message, image);

        /// <summary>
        /// Only stream and file sources can be read, and stream ones are opened without
        /// cancellation. Any other kind, such as a URI source, throws NotSupportedException.
        /// </summary>
        static async Task<Stream> OpenAsync(ImageSource image)
        {
            switch (image)
            {
                case StreamImageSource stream:
                    return await stream.Stream(CancellationToken.None);
                case FileImageSource file:
                    return File.OpenRead(file.File);
                default:
                    throw new NotSupportedException("Cannot share an image from " + image.GetType().Name);
            }
        }
    }
}
