// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Storage: the storage device and its
// containers. Here a container is a real folder under $HOME/SavedGames/<game name>/.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// The one storage device of this machine.
    /// </summary>
    public class StorageDevice
    {
        string gameName;

        internal StorageDevice(string gameName)
        {
            this.gameName = gameName;
        }

        /// <summary>
        /// Opens the named container, creating its folder if it is missing.
        /// </summary>
        public StorageContainer OpenContainer(string titleName)
        {
            string path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "SavedGames", gameName, titleName);
            Directory.CreateDirectory(path);
            return new StorageContainer(path);
        }
    }

    /// <summary>
    /// An open container: a folder that save files are written to and read from.
    /// </summary>
    public class StorageContainer : IDisposable
    {
        public string Path { get; private set; }

        internal StorageContainer(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Files are written straight to the folder, so closing has nothing left to commit.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
