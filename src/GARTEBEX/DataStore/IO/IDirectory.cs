/*
 * Directory abstraction that can create subdirectories and files, copy an IFile to a destination
 * name, check for and list files, and reach its Parent.
 */
using System.Collections.Generic;
using System.IO.Compression;

namespace GARTEBEX.DataStore.IO
{
    /// <summary>
    /// ディレクトリを表現します。
    /// </summary>
    public interface IDirectory
    {
        IDirectory Parent { get; }
        bool Exists { get; }
        string FullName { get; }

        void CreateDirectory();
        void Delete();
        void Copy(IFile file, string dstFileName);
        IDirectory CreateSubDirectory(string directoryName);
        IFile CreateFile(string fileName);
        bool HasFile(string fileName);
        IEnumerable<IFile> ListFiles();
    }
}
