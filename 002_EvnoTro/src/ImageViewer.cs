/*
 * Shows a stored image full size under its file name, scaled to fit the page without cropping.
 */
using System.IO;
using EvnoTro.Models;
using Xamarin.Forms;

namespace EvnoTro
{
    /// <summary>
    /// Shows a stored photo (or signature) full size.
    /// </summary>
    public class ImageViewer : ContentPage
    {
        public ImageViewer(AppImage appImage)
        {
            Title = appImage.photoFileName;
            Content = new Image
            {
                StyleId = "photo",
                Aspect = Aspect.AspectFit,
                Source = File.Exists(appImage.photoFileLocation) ? ImageSource.FromFile(appImage.photoFileLocation)
                                                                  : ImageSource.FromStream(() => new MemoryStream(appImage.imageData))
            };
        }
    }
}
