// Stands in for Xamarin.Essentials' Launcher, OpenFileRequest and ReadOnlyFile: opening a file prints its path and type.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FileBase
    {
        public FileBase(string fullPath, string contentType)
        {
            FullPath = fullPath;
            ContentType = contentType;
        }

        public string FullPath { get; }
        public string ContentType { get; set; }
        public string FileName => Path.GetFileName(FullPath);
    }

    public class ReadOnlyFile : FileBase
    {
        public ReadOnlyFile(string fullPath, string contentType) : base(fullPath, contentType) { }
    }

    public class OpenFileRequest
    {
        public OpenFileRequest(string title, ReadOnlyFile file)
        {
            Title = title;
            File = file;
        }

        public string Title { get; set; }
        public ReadOnlyFile File { get; set; }
    }

    public static class Launcher
    {
        public static Task OpenAsync(OpenFileRequest request)
        {
            if (!System.IO.File.Exists(request.File.FullPath)) throw new FileNotFoundException("No file to open.", request.File.FullPath);
            // Xamarin.Essentials opens the file in another app on the device; this stub only
            // prints the path and content type to the console.
            Console.WriteLine("[device] open " + request.File.FullPath + " (" + request.File.ContentType + ")");
            return Task.CompletedTask;
        }
    }
}
