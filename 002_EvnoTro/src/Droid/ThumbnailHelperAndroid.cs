/*
 * Scales a picture down to fit a width-by-height box, keeping its aspect ratio, and returns it as
 * JPEG bytes. The ratio is capped at 1, so smaller pictures keep their size.
 */
using System;
using EvnoTro.Droid;
using SkiaSharp;
using Xamarin.Forms;

[assembly: Dependency(typeof(ThumbnailHelperAndroid))]
namespace EvnoTro.Droid
{
    public class ThumbnailHelperAndroid : IThumbnailHelper
    {
        public byte[] ResizeImage(byte[] imageData, int width = 1024, int height = 1024, int quality = 100)
        {
            using (SKBitmap original = SKBitmap.Decode(imageData))
            {
                // E.g. 4000 x 3000 into 1024 x 1024: min(0.256, 0.341) = 0.256, giving 1024 x 768.
                float ratio = Math.Min(1f, Math.Min((float)width / original.Width, (float)height / original.Height));
                // Max(1, …) keeps a very thin picture at least one pixel wide and high after
                // scaling.
                SKImageInfo info = new SKImageInfo(Math.Max(1, (int)(original.Width * ratio)), Math.Max(1, (int)(original.Height * ratio)));
                using (SKBitmap resized = original.Resize(info, new SKSamplingOptions(SKFilterMode.Linear)))
                using (SKImage image = SKImage.FromBitmap(resized))
                    return image.Encode(SKEncodedImageFormat.Jpeg, quality).ToArray();
            }
        }
    }
}
