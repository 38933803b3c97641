using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;

namespace GARTEBEX.DataStore.IO
{
    /// <summary>
    /// Writes items in Format. Each method returns a sequence of files instead of a single file.
    /// </summary>
    public interface IExporter<TItem> where TItem : class
    {
        IOFormat Format { get; }
        NewLineCode NewLineCode { get; set; }

        /// <summary>
        /// ファイルに与えられた要素を書き込みます。
        /// </summary>
        /// <param name="exports">書き込む要素。</param>
        /// <param name="file">書き込むファイル。</param>
        IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<TItem> exports);

        /// <summary>
        /// ファイルに与えられた要素を書き込みます。
        /// </summary>
        /// <param name="exports">書き込む要素。</param>
        /// <param name="file">書き込むファイル。</param>
        Task<IEnumerable<FileInfo>> ExportAsync(FileInfo file, Encoding encoding, IEnumerable<TItem> exports);

        /// <summary>
        /// ファイルに与えられた要素を書き込みます。
        /// </summary>
        /// <param name="exports">書き込む要素。</param>
        /// <param name="file">書き込むファイル。</param>
        IEnumerable<IFile> Export(IFile file, Encoding encoding, IEnumerable<TItem> exports);

        /// <summary>
        /// ファイルに与えられた要素を書き込みます。
        /// </summary>
        /// <param name="exports">書き込む要素。</param>
        /// <param name="file">書き込むファイル。</param>
        Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<TItem> exports);
    }
}
