// Stand-in for Windows.Storage (StorageFile, FileIO, DownloadsFolder, the save picker, the future
// access list, the in-memory stream and buffers) on the real file system. The save picker picks,
// as a user would, a file in the folder the host names (FileSavePicker.Folder: set by the host,
// else $RSAP_SAVE_DIR, else RSAP under the user's documents; null cancels the picker), named
// SuggestedFileName (else "RSAP") with the default extension, numbered when it exists already.
// DownloadsFolder creates files in DownloadsFolder.Folder ($RSAP_SAVE_DIR, else Downloads/RSAP).
using System;
using System.Collections.Generic;
using System.IO;
using IOPath = System.IO.Path;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum CreationCollisionOption { GenerateUniqueName }

    public interface IStorageItem
    {
        string Name { get; }
        string Path { get; }
    }

    public sealed class StorageFile : IStorageFile
    {
        internal StorageFile(string path) => Path = path;

        public string Name => IOPath.GetFileName(Path);
        public string Path { get; }

        public Task<Stream> OpenStreamForWriteAsync() => Task.FromResult<Stream>(new FileStream(Path, FileMode.OpenOrCreate, FileAccess.ReadWrite));

        internal static StorageFile Create(string folder, string fileName)
        {
            Directory.CreateDirectory(folder);
            string path = IOPath.Combine(folder, fileName);
            for (int i = 2; File.Exists(path); i++)
                path = IOPath.Combine(folder, $"{IOPath.GetFileNameWithoutExtension(fileName)} ({i}){IOPath.GetExtension(fileName)}");
            File.WriteAllBytes(path, Array.Empty<byte>());
            return new StorageFile(path);
        }
    }

    public static class FileIO
    {
        public static Task WriteTextAsync(IStorageFile file, string contents) => File.WriteAllTextAsync(file.Path, contents);

        public static Task WriteBytesAsync(IStorageFile file, byte[] buffer) => File.WriteAllBytesAsync(file.Path, buffer);
    }

    public interface IStorageFile : IStorageItem { }

    public static class DownloadsFolder
    {
        public static string Folder { get; set; } = Environment.GetEnvironmentVariable("RSAP_SAVE_DIR")
            ?? IOPath.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads", "RSAP");

        public static Task<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption option) => Task.FromResult(StorageFile.Create(Folder, desiredName));
    }
}

namespace Windows.Storage.Pickers
{
    public enum PickerLocationId { DocumentsLibrary }

    public sealed class FileSavePicker
    {
        public static string Folder { get; set; } = Environment.GetEnvironmentVariable("RSAP_SAVE_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "RSAP");

        public PickerLocationId SuggestedStartLocation { get; set; }
        public string DefaultFileExtension { get; set; }
        public string SuggestedFileName { get; set; }
        public IDictionary<string, IList<string>> FileTypeChoices { get; } = new Dictionary<string, IList<string>>();

        public Task<StorageFile> PickSaveFileAsync()
        {
            if (Folder == null)
                return Task.FromResult<StorageFile>(null);
            string name = (string.IsNullOrEmpty(SuggestedFileName) ? "RSAP" : SuggestedFileName) + DefaultFileExtension;
            return Task.FromResult(StorageFile.Create(Folder, name));
        }
    }
}

namespace Windows.Storage.AccessCache
{
    public static class StorageApplicationPermissions
    {
        public static StorageItemAccessList FutureAccessList { get; } = new StorageItemAccessList();
    }

    /// <summary>The files the app may open again, each under a token.</summary>
    public sealed class StorageItemAccessList
    {
        private readonly Dictionary<string, IStorageItem> _items = new Dictionary<string, IStorageItem>();

        public string Add(IStorageItem file)
        {
            string token = Guid.NewGuid().ToString("B");
            lock (_items)
                _items[token] = file;
            return token;
        }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Length { get; }
    }

    internal sealed class Buffer : IBuffer
    {
        internal readonly byte[] Data;
        internal Buffer(byte[] data) => Data = data;
        public uint Length => (uint)Data.Length;
    }

    public interface IRandomAccessStream : IDisposable
    {
        void Seek(ulong position);
    }

    public sealed class InMemoryRandomAccessStream : IRandomAccessStream
    {
        internal readonly MemoryStream Stream = new MemoryStream();

        public Task<uint> WriteAsync(IBuffer buffer)
        {
            var data = ((Buffer)buffer).Data;
            Stream.Write(data, 0, data.Length);
            return Task.FromResult((uint)data.Length);
        }

        public void Seek(ulong position) => Stream.Position = (long)position;

        public Stream AsStreamForRead() => Stream;

        public void Dispose() => Stream.Dispose();
    }
}

namespace System.Runtime.InteropServices.WindowsRuntime
{
    using global::Windows.Storage.Streams;

    public static class WindowsRuntimeBufferExtensions
    {
        public static IBuffer AsBuffer(this byte[] source) => new global::Windows.Storage.Streams.Buffer(source);

        public static byte[] ToArray(this IBuffer source) => (byte[])((global::Windows.Storage.Streams.Buffer)source).Data.Clone();
    }
}
