/*
 * Reads, writes, deletes and lists files through PCLStorage, either under the app's local storage
 * or at a given folder path. Each synchronous method runs its async counterpart on the thread pool
 * and blocks until it finishes. Folder listings are cached per path in a static list for 30
 * seconds. Saves and deletes patch the cached file list, so listings taken within that window show
 * the change without reading the folder again. All folder access goes through GetDirectoryAsync,
 * and file lookups go through GetFileAsync, which yields null for a missing file so that callers
 * can return null or false instead of throwing.
 */
using PCLStorage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace RSAP.Classes
{
    /// <summary>
    /// Holds one folder listing. Both lists start empty, so a new instance never holds null lists.
    /// Inside this namespace the name refers to this type rather than System.IO's, because types of
    /// the enclosing namespace take precedence over using directives.
    /// </summary>
    public class DirectoryInfo
    {
        public IList<IFolder> FolderInfo = new List<IFolder>();
        public IList<IFile> FileInfo = new List<IFile>();
    }

    public static class FileFunctions
    {
        /// <summary>
        /// Static cache of listings keyed by the exact path string, shared by all callers. The
        /// shown code only adds entries or updates them in place. It never removes them.
        /// </summary>
        private static List<ActiveDirectory> ActiveDirectories = new List<ActiveDirectory>();
        /// <summary>
        /// Measured in seconds, through AddSeconds.
        /// </summary>
        private const int RefreshInterval = 30;

        /// <summary>
        /// One cached listing, with its capture time in local time from DateTime.Now.
        /// </summary>
        private class ActiveDirectory
        {
            public string Path;
            public DirectoryInfo Directory;
            public DateTime LastUpdated;
        }

        #region Public Synchronous Methods
        /// <summary>
        /// Uses System.IO directly rather than PCLStorage, so fileName must be a full path, not a
        /// folder and name pair. Any failure to open counts as "in use", so a missing file or
        /// denied access also returns true.
        /// </summary>
        public static bool CheckIfFileIsBeingUsed(string fileName)
        {
            FileStream myStream = null;
            try
            {
                // FileShare.None makes the open fail while any other handle is open on the file.
                myStream = File.Open(fileName, FileMode.Open, System.IO.FileAccess.Read, FileShare.None);
                myStream.Close();
                myStream.Dispose();
            }
            catch (Exception)
            {
                if (myStream != null) myStream.Dispose();
                return true;
            }
            return false;
        }

        public static DirectoryInfo GetDirectoryInfo(string directory, bool fromLocalStorage = true)
        {
            DirectoryInfo returnResult = new DirectoryInfo();
            // Runs on the thread pool and blocks on Result. A failure surfaces as an
            // AggregateException that wraps the original one.
            Task<DirectoryInfo> myTask = Task.Run(async () => await GetDirectoryInfoAsync(directory, fromLocalStorage));
            returnResult = myTask.Result;
            return returnResult;
        }

        public static bool DeleteFile(string directory, string filename, bool fromLocalStorage = true)
        {
            Task<bool> myTask = Task.Run(async () => await DeleteFileAsync(directory, filename, fromLocalStorage).ConfigureAwait(false));
            return myTask.Result;
        }

        public static string LoadFileString(string directory, string filename, bool fromLocalStorage = true)
        {
            Task<string> myTask = Task.Run(async () => await LoadFileStringAsync(directory, filename, fromLocalStorage).ConfigureAwait(false));
            return myTask.Result;
        }

        public static Stream LoadFileStream(string directory, string filename, bool fromLocalStorage = true)
        {
            Task<Stream> myTask = Task.Run(async () => await LoadFileStreamAsync(directory, filename, fromLocalStorage).ConfigureAwait(false));
            return myTask.Result;
        }

        /// <summary>
        /// The file must exist: LoadFileStreamAsync gives null for a missing file, and CopyTo is
        /// then called on null.
        /// </summary>
        public static byte[] LoadFileBytes(string directory, string filename, bool fromLocalStorage = true)
        {
            Task<Stream> myTask = Task.Run(async () => await LoadFileStreamAsync(directory, filename, fromLocalStorage).ConfigureAwait(false));
            Stream myStream = myTask.Result;
            using (MemoryStream ms = new MemoryStream())
            {
                // The file stream is disposed before the copied bytes are returned, so no handle
                // stays open.
                myStream.CopyTo(ms);
                myStream.Dispose();
                return ms.ToArray();
            }
        }

        public static bool SaveFile(string directory, string filename, string fileData, bool fromLocalStorage = true)
        {
            Task<bool> myTask = Task.Run(async () => await SaveFileAsyncTask(directory, filename, fileData, fromLocalStorage).ConfigureAwait(false));
            return myTask.Result;
        }

        public static bool SaveFile(string directory, string filename, byte[] fileData, bool fromLocalStorage = true)
        {
            Task<bool> myTask = Task.Run(async () => await SaveFileAsyncTask(directory, filename, fileData, fromLocalStorage).ConfigureAwait(false));
            return myTask.Result;
        }
        #endregion

        #region Public Asynchronous Methods
        /// <summary>
        /// Returns a cached listing when one for the same path is younger than RefreshInterval.
        /// Otherwise it lists the folder and stores or refreshes the entry. The key is the path
        /// alone, so a listing cached for local storage is also returned for a non-local call with
        /// the same path, and "docs" and "docs/" are separate entries.
        /// </summary>
        public static async Task<DirectoryInfo> GetDirectoryInfoAsync(string directory, bool fromLocalStorage = true)
        {
            // Starts as a blank entry with a null Path. If the cache is empty it stays blank,
            // which the check below reads as "no entry yet".
            ActiveDirectory myActiveDirectory = new ActiveDirectory();
            if (ActiveDirectories.Any())
            {
                myActiveDirectory = ActiveDirectories.FirstOrDefault(k => k.Path == directory);
                if (myActiveDirectory != null)
                {
                    // An entry captured at time t is returned unchanged for a call at t+20
                    // seconds, while a call at t+31 seconds lists the folder again.
                    if (myActiveDirectory.LastUpdated.AddSeconds(RefreshInterval) > DateTime.Now)
                    {
                        return myActiveDirectory.Directory;
                    }
                }
            }

            DirectoryInfo returnResult = new DirectoryInfo();
            IFolder myDir = await GetDirectoryAsync(directory, fromLocalStorage).ConfigureAwait(false);
            returnResult.FileInfo = await myDir.GetFilesAsync().ConfigureAwait(false);
            returnResult.FolderInfo = await myDir.GetFoldersAsync().ConfigureAwait(false);

            // This is null when the cache has entries but none for this path, and blank when the
            // cache was empty. In both cases a new entry is added.
            if (myActiveDirectory == null || string.IsNullOrEmpty(myActiveDirectory.Path))
            {
                ActiveDirectories.Add(new ActiveDirectory { Path = directory, LastUpdated = DateTime.Now, Directory = returnResult });
                return returnResult;
            }

            // A stale entry is refreshed in place, so the list keeps one entry per path.
            myActiveDirectory.Directory = returnResult;
            myActiveDirectory.LastUpdated = DateTime.Now;
            return myActiveDirectory.Directory;
        }

        /// <summary>
        /// True only for a file. A folder with that name gives false. With local storage the folder
        /// is created if it is missing.
        /// </summary>
        public static async Task<bool> GetFileExistsAsync(string directory, string filename, bool fromLocalStorage)
        {
            IFolder myDir = await GetDirectoryAsync(directory, fromLocalStorage).ConfigureAwait(false);
            var exists = await myDir.CheckExistsAsync(filename).ConfigureAwait(false);
            return exists == ExistenceCheckResult.FileExists;
        }

        public static async Task SaveFileAsync(string directory, string filename, byte[] fileData, bool fromLocalStorage = true)
        {
            await SaveFileAsyncTask(directory, filename, fileData, fromLocalStorage).ConfigureAwait(false);
        }

        #endregion

        #region Async Tasks

        /// <summary>
        /// For local storage, directory is relative and the folder is created if it is missing, so
        /// even reads and checks can create folders. Otherwise directory is an existing path that
        /// is opened as is.
        /// </summary>
        private static async Task<IFolder> GetDirectoryAsync(string directory, bool fromLocalStorage)
        {
            if (!fromLocalStorage)
                return await FileSystem.Current.GetFolderFromPathAsync(directory);

            IFolder myDir = FileSystem.Current.LocalStorage;
            return await myDir.CreateFolderAsync(directory, CreationCollisionOption.OpenIfExists).ConfigureAwait(false);
        }

        /// <summary>
        /// Checks existence first, so a missing file, or a folder with that name, yields null
        /// instead of the exception GetFileAsync would raise.
        /// </summary>
        private static async Task<IFile> GetFileAsync(string directory, string filename, bool fromLocalStorage)
        {
            IFolder myDir = await GetDirectoryAsync(directory, fromLocalStorage).ConfigureAwait(false);
            var exists = await myDir.CheckExistsAsync(filename).ConfigureAwait(false);
            return exists == ExistenceCheckResult.FileExists ? await myDir.GetFileAsync(filename).ConfigureAwait(false) : null;
        }

        /// <summary>
        /// Returns false when there is no such file. After a real delete, the cached listing drops
        /// the file so later cached reads don't list it.
        /// </summary>
        private static async Task<bool> DeleteFileAsync(string directory, string filename, bool fromLocalStorage)
        {
            IFile myFile = await GetFileAsync(directory, filename, fromLocalStorage).ConfigureAwait(false);
            if (myFile == null) return false;
            await myFile.DeleteAsync().ConfigureAwait(false);
            ActiveDirectoryDeleteFile(directory, filename);
            return true;
        }

        private static async Task<string> LoadFileStringAsync(string directory, string filename, bool fromLocalStorage)
        {
            IFile myFile = await GetFileAsync(directory, filename, fromLocalStorage).ConfigureAwait(false);
            if (myFile == null) return null;
            return await myFile.ReadAllTextAsync().ConfigureAwait(false);
        }

        private static async Task<Stream> LoadFileStreamAsync(string directory, string filename, bool fromLocalStorage)
        {
            IFile myFile = await GetFileAsync(directory, filename, fromLocalStorage).ConfigureAwait(false);
            if (myFile == null) return null;
            return await myFile.OpenAsync(PCLStorage.FileAccess.Read).ConfigureAwait(false);
        }

        /// <summary>
        /// Always returns true when it finishes, so failures arrive only as exceptions. It then
        /// records the file in any cached listing for the folder.
        /// </summary>
        private static async Task<bool> SaveFileAsyncTask(string directory, string filename, string fileData, bool fromLocalStorage)
        {
            IFolder myDir = await GetDirectoryAsync(directory, fromLocalStorage).ConfigureAwait(false);

            //If the file already exists... it'll be deleted and recreated
            IFile myFile = await myDir.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting, System.Threading.CancellationToken.None).ConfigureAwait(false);
            await myFile.WriteAllTextAsync(fileData).ConfigureAwait(false);
            ActiveDirectoryAddNewFile(myFile, directory, filename);
            return true;
        }

        private static async Task<bool> SaveFileAsyncTask(string directory, string filename, byte[] fileData, bool fromLocalStorage)
        {
            IFolder myDir = await GetDirectoryAsync(directory, fromLocalStorage).ConfigureAwait(false);
            //If the file already exists... it'll be deleted and recreated
            IFile myFile = await myDir.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting, System.Threading.CancellationToken.None).ConfigureAwait(false);
            // The using block closes the stream, so the bytes are written before the cache is
            // updated.
            using (Stream stream = await myFile.OpenAsync(PCLStorage.FileAccess.ReadAndWrite).ConfigureAwait(false))
            {
                await stream.WriteAsync(fileData, 0, fileData.Length).ConfigureAwait(false);
            }
            ActiveDirectoryAddNewFile(myFile, directory, filename);
            return true;
        }

        #endregion

        #region Helpers
        /// <summary>
        /// Only changes an existing cache entry. A folder that isn't cached gets a fresh listing on
        /// its next read anyway.
        /// </summary>
        private static void ActiveDirectoryAddNewFile(IFile myFile, string directory, string filename)
        {
            IFile currentFile = GetActiveDirectoryFile(directory, filename);
            var existingDirectory = ActiveDirectories.FirstOrDefault(k => k.Path == directory);
            if (currentFile != null)
                currentFile = myFile;
            else if (existingDirectory != null)
            {
                // Copies the listing into a new List before appending, so the Add works whatever
                // list type GetFilesAsync returned.
                var currentFileInfo = new List<IFile>(existingDirectory.Directory.FileInfo);
                currentFileInfo.Add(myFile);
                existingDirectory.Directory.FileInfo = currentFileInfo;
            }
        }

        /// <summary>
        /// Removes a file from its cached folder listing, if the folder is cached and the file is
        /// listed there.
        /// </summary>
        private static void ActiveDirectoryDeleteFile(string directory, string filename)
        {
            IFile myFile = GetActiveDirectoryFile(directory, filename);
            if (myFile == null) return;
            try
            {
                // The listing is copied into a new List before removing, so the Remove works
                // whatever list type GetFilesAsync returned. Any other exception is only written
                // to the console, so the delete still reports true.
                var existingDirectory = ActiveDirectories.FirstOrDefault(k => k.Path == directory);
                var currentFileInfo = new List<IFile>(existingDirectory.Directory.FileInfo);
                currentFileInfo.Remove(myFile);
                existingDirectory.Directory.FileInfo = currentFileInfo;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Matches the folder by exact path and the file by exact Name. It returns null when
        /// nothing is cached.
        /// </summary>
        private static IFile GetActiveDirectoryFile(string directory, string filename)
        {
            if (!ActiveDirectories.Any()) return null;
            ActiveDirectory myActiveDirectory = ActiveDirectories.FirstOrDefault(k => k.Path == directory);
            if (myActiveDirectory == null) return null;
            return myActiveDirectory.Directory.FileInfo.FirstOrDefault(k => k.Name == filename);
        }
        #endregion
    }
}
