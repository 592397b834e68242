// Stand-in for the Xam.Plugin.Media package (not served by NuGet here): the stand-in phone's gallery
// and camera. The gallery asks on the screen for the path of a picture and returns that file; an empty
// or cancelled answer, or a path that is no file, returns null (as the real picker's back button does).
// The phone has no camera: IsCameraAvailable and IsTakePhotoSupported are false.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Xamarin.Forms;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium, Large, Full }

    // The gallery returns the picked file as it is; PhotoSize is held, not applied.
    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public sealed class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path ?? throw new ArgumentNullException(nameof(path));
        }

        public string Path { get; }

        // A new stream on the file for each call.
        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }

        Task<bool> Initialize();
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new PhoneMedia();
    }

    internal class PhoneMedia : IMedia
    {
        public bool IsCameraAvailable => false;
        public bool IsTakePhotoSupported => false;
        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public async Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            var page = Application.Current?.MainPage;
            if (page == null)
                return null;
            var answer = await page.DisplayPromptAsync("Gallery", "Path of a picture");
            var path = answer?.Trim().Trim('"');
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return null;
            return new MediaFile(System.IO.Path.GetFullPath(path));
        }

        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Task.FromResult<MediaFile>(null);
        }
    }
}
