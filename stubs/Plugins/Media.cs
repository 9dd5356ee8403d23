// Stands in for Plugin.Media (CrossMedia, Abstractions.MediaFile/StoreCameraMediaOptions): camera and gallery give blank SkiaSharp pictures saved on the phone.
// Each is a screen of its own, as on Android: the app's page goes while it is open and shows again when it closes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using SkiaSharp;
using Xamarin.Forms;

namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
    }

    public class MediaFile : IDisposable
    {
        readonly Func<Stream> streamGetter;
        bool disposed;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            this.streamGetter = streamGetter;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            if (disposed) throw new ObjectDisposedException(nameof(MediaFile));
            return streamGetter();
        }

        public void Dispose() => disposed = true;
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync();
        Task<List<MediaFile>> PickPhotosAsync();
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static IMedia Current { get; } = new PhoneMedia();

        sealed class PhoneMedia : IMedia
        {
            public Task<bool> Initialize() => Task.FromResult(true);
            /// <summary>
            /// Always true here, whereas the real plugin reports whether the device has a camera.
            /// </summary>
            public bool IsCameraAvailable => true;
            public bool IsTakePhotoSupported => true;
            public bool IsPickPhotoSupported => true;

            // The photo reaches the app after its page has shown again.
            public async Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                // The real camera can be cancelled and then yields null; here a file is always
                // saved and returned.
                var file = await Open("Camera", () => Save(options?.Directory, options?.Name), false);
                Console.WriteLine("[device] camera: " + file.Path);
                return file;
            }

            /// <summary>
            /// Never null here, unlike the real plugin, which returns null when the user backs out
            /// of the gallery; PickPhotosAsync likewise always gives exactly two pictures.
            /// </summary>
            public Task<MediaFile> PickPhotoAsync() => Open("Gallery", Pick, true);

            // The pictures reach the app before its page shows again, as an activity result comes before the activity resumes.
            public Task<List<MediaFile>> PickPhotosAsync() => Open("Gallery", () => new List<MediaFile> { Pick(), Pick() }, true);

            static async Task<T> Open<T>(string title, Func<T> take, bool beforeReturn)
            {
                var navigation = Application.Current.MainPage.Navigation;
                await navigation.PushModalAsync(new ContentPage { Title = title }, false);
                await Task.Yield();
                var result = take();
                if (beforeReturn)
                {
                    Device.BeginInvokeOnMainThread(() => navigation.PopModalAsync(false));
                    return result;
                }
                await navigation.PopModalAsync(false);
                await Task.Yield();
                return result;
            }

            static MediaFile Pick()
            {
                var file = Save("Gallery", null);
                Console.WriteLine("[device] gallery: " + file.Path);
                return file;
            }

            // A blank white 640x480 JPEG under the phone's personal folder.
            static MediaFile Save(string directory, string name)
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), directory ?? "");
                Directory.CreateDirectory(folder);
                name = name ?? "IMG_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".jpg";
                var path = Path.Combine(folder, name);
                for (int i = 1; File.Exists(path); i++)
                    path = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + "_" + i + Path.GetExtension(name));
                using (var bitmap = new SKBitmap(640, 480))
                {
                    bitmap.Erase(SKColors.White);
                    using (var data = bitmap.Encode(SKEncodedImageFormat.Jpeg, 90))
                        File.WriteAllBytes(path, data.ToArray());
                }
                return new MediaFile(path, () => File.OpenRead(path));
            }
        }
    }
}
