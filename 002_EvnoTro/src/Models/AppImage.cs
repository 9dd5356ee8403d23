namespace EvnoTro.Models
{
    /// <summary>
    /// A photo or signature kept on the phone until it is uploaded against the record id.
    /// </summary>
    public class AppImage : Generic
    {
        public string id { get; set; }
        public string photoFileLocation { get; set; }
        public string photoFileName { get; set; }
        public string photoThumbnailFileLocation { get; set; }
        public string photoScaledFileLocation { get; set; }
        public string type { get; set; }
        public int scaleResolution { get; set; }
        public byte[] imageData { get; set; }
    }
}
