using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GARTEBEX.DataStore.IO
{
    /// <summary>
    /// A directory of the local file system.
    /// </summary>
    public sealed class StandardDirectory : IDirectory
    {
        private readonly DirectoryInfo _info;

        public StandardDirectory(DirectoryInfo info)
        {
            _info = info;
        }

        public IDirectory Parent => _info.Parent == null ? null : new StandardDirectory(_info.Parent);

        public bool Exists => Directory.Exists(_info.FullName);

        public string FullName => _info.FullName;

        public void CreateDirectory() => Directory.CreateDirectory(_info.FullName);

        public void Delete() => Directory.Delete(_info.FullName, true);

        public void Copy(IFile file, string dstFileName) => File.Copy(file.FullName, Path.Combine(_info.FullName, dstFileName), true);

        public IDirectory CreateSubDirectory(string directoryName) => new StandardDirectory(_info.CreateSubdirectory(directoryName));

        public IFile CreateFile(string fileName) => new StandardFile(new FileInfo(Path.Combine(_info.FullName, fileName)));

        public bool HasFile(string fileName) => File.Exists(Path.Combine(_info.FullName, fileName));

        public IEnumerable<IFile> ListFiles() => _info.GetFiles().Select(x => (IFile)new StandardFile(x)).ToList();
    }
}
