// Stands in for Android's asset manager (Android.Content.Res.AssetManager) and Android.Media.MediaPlayer:
// off a phone there is no speaker, so playing an asset prints its name as the line a device would show.
namespace Android.Content.Res
{
    public sealed class AssetManager
    {
        public AssetFileDescriptor OpenFd(string fileName) => new AssetFileDescriptor(fileName);
    }

    public sealed class AssetFileDescriptor
    {
        internal AssetFileDescriptor(string fileName) { FileDescriptor = new Java.IO.FileDescriptor(fileName); }
        public Java.IO.FileDescriptor FileDescriptor { get; }
        public long StartOffset => 0;
        public long Length => 0;
    }
}

namespace Java.IO
{
    public sealed class FileDescriptor
    {
        internal FileDescriptor(string name) { Name = name; }
        internal string Name { get; }
    }
}

namespace Android.Media
{
    public class MediaPlayer
    {
        private Java.IO.FileDescriptor source;
        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length) => source = fd;
        public void Prepare() { }
        public void Start() => System.Console.WriteLine($"[device] audio: {source?.Name}");
    }
}
