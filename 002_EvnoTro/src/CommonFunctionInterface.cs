using System.IO;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;

namespace EvnoTro
{
    /// <summary>
    /// The phone services the pages reach through DependencyService (Droid/CommonFunctionAndroid).
    /// method: ControllerUtil.SERVICE_GET or SERVICE_SET (a POST, data as JSON).
    /// </summary>
    public interface CommonFunctionInterface
    {
        Task<string> CallWebService(int method, object data, string baseAdd, string callUri, Page page = null);
        Task StoreImages(string id, ContentPage contentPage, string imageType);
        Task AttachPhoto(string id, ContentPage contentPage, string imageType);
        Task StoreSignature(string id, Stream signature, ContentPage contentPage);
        void NewJobNotification(ContentPage page);
        void CreateToolBarItem(ContentPage contentPage);
        void GetFireBaseID();
        void BluetoothPrinting(string filePath, Page page);
        void ConnectPrinter(string macAddress, Page page);
        Task<bool> HandlePermission(Permission pluginPermission1, Permission pluginPermission2);
        Task<bool> CheckLocationPermissionAtMainMenu(Page page);
        Task<bool> ValidateGPSAtConfirm(Page page);
        void OpenSettingPage();
    }

    public interface IAudio
    {
        void PlayAudioFile(string fileName);
    }

    public interface IThumbnailHelper
    {
        /// <summary>
        /// The picture scaled to fit within width x height, as a JPEG of the given quality.
        /// </summary>
        byte[] ResizeImage(byte[] imageData, int width = 1024, int height = 1024, int quality = 100);
    }
}
