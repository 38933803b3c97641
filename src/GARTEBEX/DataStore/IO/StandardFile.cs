using System.IO;

namespace GARTEBEX.DataStore.IO
{
    /// <summary>
    /// A file of the local file system. OpenStream creates the file, or empties an existing one.
    /// </summary>
    public sealed class StandardFile : IFile
    {
        private FileInfo _info;

        public StandardFile(FileInfo info)
        {
            _info = info;
        }

        public IDirectory Parent => new StandardDirectory(_info.Directory);

        public bool Exists => File.Exists(_info.FullName);

        public string Name => _info.Name;

        public string FullName => _info.FullName;

        public string Extension => _info.Extension;

        public Stream OpenStream() => new FileStream(_info.FullName, FileMode.Create, FileAccess.ReadWrite);

        public void Rename(string newName)
        {
            var newPath = Path.Combine(_info.DirectoryName, newName);
            File.Move(_info.FullName, newPath);
            _info = new FileInfo(newPath);
        }

        public void Delete() => File.Delete(_info.FullName);
    }
}
