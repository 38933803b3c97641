/*
 * File abstraction paired with IDirectory: exposes names and parent, opens a Stream, and can
 * rename or delete itself.
 */
using System.IO;
using System.IO.Compression;

namespace GARTEBEX.DataStore.IO
{
    /// <summary>
    /// ファイルを表現します。
    /// </summary>
    public interface IFile
    {
        IDirectory Parent { get; }
        bool Exists { get; }
        string Name { get; }
        string FullName { get; }
        string Extension { get; }

        Stream OpenStream();
        void Rename(string newName);
        void Delete();
    }
}
