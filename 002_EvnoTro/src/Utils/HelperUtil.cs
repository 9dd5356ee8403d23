using System.IO;

namespace EvnoTro.Utility
{
    public static class HelperUtil
    {
        public static string GetPhotoFileName(string path) => Path.GetFileName(path);

        /// <summary>
        /// The "Thumbnail" folder beside the photo.
        /// </summary>
        public static string GetThumbnailFolder(string path) => Path.Combine(Path.GetDirectoryName(path), "Thumbnail");
    }
}
