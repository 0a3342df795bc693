// Stand-in for PCLStorage on the real file system. LocalStorage is the app's data folder: the
// folder named by the RSAP_DATA_DIR environment variable, else "RSAP" under the user's local
// application data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum CreationCollisionOption { GenerateUniqueName, ReplaceExisting, FailIfExists, OpenIfExists }

    public enum ExistenceCheckResult { NotFound, FileExists, FolderExists }

    public enum FileAccess { Read, ReadAndWrite }

    public static class PortablePath
    {
        public static char DirectorySeparatorChar => Path.DirectorySeparatorChar;
    }

    public interface IFile
    {
        string Name { get; }
        string Path { get; }
        Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);
        Task DeleteAsync(CancellationToken cancellationToken = default);
    }

    public interface IFolder
    {
        string Name { get; }
        string Path { get; }
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);
        Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default);
        Task<IList<IFile>> GetFilesAsync(CancellationToken cancellationToken = default);
        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);
        Task<IList<IFolder>> GetFoldersAsync(CancellationToken cancellationToken = default);
        Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default);
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
        Task<IFolder> GetFolderFromPathAsync(string path, CancellationToken cancellationToken = default);
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new DiskFileSystem();

        private class DiskFileSystem : IFileSystem
        {
            public IFolder LocalStorage
            {
                get
                {
                    var path = Environment.GetEnvironmentVariable("RSAP_DATA_DIR");
                    if (string.IsNullOrEmpty(path))
                        path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "RSAP");
                    Directory.CreateDirectory(path);
                    return new DiskFolder(path);
                }
            }

            public Task<IFolder> GetFolderFromPathAsync(string path, CancellationToken cancellationToken = default)
            {
                return Task.FromResult<IFolder>(Directory.Exists(path) ? new DiskFolder(path) : null);
            }
        }
    }

    public static class FileExtensions
    {
        public static async Task<string> ReadAllTextAsync(this IFile file)
        {
            using (var reader = new StreamReader(await file.OpenAsync(FileAccess.Read).ConfigureAwait(false)))
                return await reader.ReadToEndAsync().ConfigureAwait(false);
        }

        public static async Task WriteAllTextAsync(this IFile file, string contents)
        {
            using (var stream = await file.OpenAsync(FileAccess.ReadAndWrite).ConfigureAwait(false))
            using (var writer = new StreamWriter(stream))
            {
                stream.SetLength(0);
                await writer.WriteAsync(contents).ConfigureAwait(false);
            }
        }
    }

    internal class DiskFile : IFile
    {
        public DiskFile(string path) { Path = path; }

        public string Name => System.IO.Path.GetFileName(Path);
        public string Path { get; }

        public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default)
        {
            Stream stream = fileAccess == FileAccess.Read
                ? File.Open(Path, FileMode.Open, System.IO.FileAccess.Read, FileShare.Read)
                : File.Open(Path, FileMode.Open, System.IO.FileAccess.ReadWrite, FileShare.Read);
            return Task.FromResult(stream);
        }

        public Task DeleteAsync(CancellationToken cancellationToken = default)
        {
            if (!File.Exists(Path))
                throw new FileNotFoundException("File does not exist: " + Path);
            File.Delete(Path);
            return Task.CompletedTask;
        }
    }

    internal class DiskFolder : IFolder
    {
        public DiskFolder(string path) { Path = path; }

        public string Name => System.IO.Path.GetFileName(Path.TrimEnd(System.IO.Path.DirectorySeparatorChar));
        public string Path { get; }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
        {
            var path = Resolve(desiredName, option, File.Exists);
            if (option == CreationCollisionOption.ReplaceExisting && File.Exists(path))
                File.Delete(path);
            if (option != CreationCollisionOption.OpenIfExists || !File.Exists(path))
                File.Create(path).Dispose();
            return Task.FromResult<IFile>(new DiskFile(path));
        }

        public Task<IFile> GetFileAsync(string name, CancellationToken cancellationToken = default)
        {
            var path = System.IO.Path.Combine(Path, name);
            if (!File.Exists(path))
                throw new FileNotFoundException("File does not exist: " + path);
            return Task.FromResult<IFile>(new DiskFile(path));
        }

        public Task<IList<IFile>> GetFilesAsync(CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IList<IFile>>(Directory.GetFiles(Path).OrderBy(p => p).Select(p => (IFile)new DiskFile(p)).ToList());
        }

        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
        {
            var path = Resolve(desiredName, option, Directory.Exists);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
                Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return Task.FromResult<IFolder>(new DiskFolder(path));
        }

        public Task<IList<IFolder>> GetFoldersAsync(CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IList<IFolder>>(Directory.GetDirectories(Path).OrderBy(p => p).Select(p => (IFolder)new DiskFolder(p)).ToList());
        }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name, CancellationToken cancellationToken = default)
        {
            var path = System.IO.Path.Combine(Path, name);
            return Task.FromResult(File.Exists(path) ? ExistenceCheckResult.FileExists
                : Directory.Exists(path) ? ExistenceCheckResult.FolderExists : ExistenceCheckResult.NotFound);
        }

        private string Resolve(string desiredName, CreationCollisionOption option, Func<string, bool> exists)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            if (!exists(path))
                return path;
            switch (option)
            {
                case CreationCollisionOption.FailIfExists:
                    throw new IOException("File already exists: " + path);
                case CreationCollisionOption.GenerateUniqueName:
                    var stem = System.IO.Path.GetFileNameWithoutExtension(desiredName);
                    var extension = System.IO.Path.GetExtension(desiredName);
                    for (var n = 2; ; n++)
                    {
                        var unique = System.IO.Path.Combine(Path, $"{stem} ({n}){extension}");
                        if (!exists(unique))
                            return unique;
                    }
                default:
                    return path;
            }
        }
    }
}
