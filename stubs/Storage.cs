// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Storage, which MonoGame does not have: the
// storage device is a folder on this machine, each container a subfolder of it. The folder is
// STORAGE_DEVICE_DIR when that is set, else LetterMunch under the user's local application data.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private readonly string _folder;

        private StorageDevice(string folder)
        {
            _folder = folder;
        }

#pragma warning disable 67
        /// <summary>
        /// A folder is never removed like a memory unit, so this is never raised.
        /// </summary>
        public static event EventHandler<EventArgs> DeviceChanged;
#pragma warning restore 67

        public bool IsConnected
        {
            get { return Directory.Exists(_folder); }
        }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            string folder = Environment.GetEnvironmentVariable("STORAGE_DEVICE_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                                                                Environment.SpecialFolderOption.Create), "LetterMunch");
            Directory.CreateDirectory(folder);
            return CompletedAsyncResult.Complete(callback, state, new StorageDevice(folder));
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice) ((CompletedAsyncResult) result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(_folder, displayName);
            Directory.CreateDirectory(folder);
            return CompletedAsyncResult.Complete(callback, state, new StorageContainer(folder));
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer) ((CompletedAsyncResult) result).Value;
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string _folder;

        internal StorageContainer(string folder)
        {
            _folder = folder;
        }

        public Stream CreateFile(string file)
        {
            return File.Create(Path.Combine(_folder, file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(_folder, file), fileMode);
        }

        public void Dispose()
        {
        }
    }
}
