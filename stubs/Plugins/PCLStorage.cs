// Stands in for PCLStorage (FileSystem, IFile, FileAccess): files on the phone's disk.
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum FileAccess { Read, ReadAndWrite }

    public interface IFile
    {
        string Name { get; }
        string Path { get; }
        Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);
    }

    public interface IFileSystem
    {
        Task<IFile> GetFileFromPathAsync(string path, CancellationToken cancellationToken = default);
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new DiskFileSystem();

        sealed class DiskFileSystem : IFileSystem
        {
            /// <summary>The file at path, or null when there is none.</summary>
            public Task<IFile> GetFileFromPathAsync(string path, CancellationToken cancellationToken = default) =>
                Task.FromResult<IFile>(File.Exists(path) ? new DiskFile(path) : null);
        }

        sealed class DiskFile : IFile
        {
            public DiskFile(string path) { Path = path; }

            public string Name => System.IO.Path.GetFileName(Path);
            public string Path { get; }

            /// <summary>
            /// Ignores the cancellation token, which the real library checks before opening.
            /// </summary>
            public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default) =>
                Task.FromResult<Stream>(fileAccess == FileAccess.Read ? File.OpenRead(Path) : File.Open(Path, FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite));
        }
    }
}
