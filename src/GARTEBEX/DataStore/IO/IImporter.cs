/*
 * Declares a contract for objects that read a file into a sequence of TItem values, with format
 * probing and import offered both synchronously and as tasks, plus enumerations naming formats,
 * import outcomes and merge actions.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.IO;
using GARTEBEX.Model;

namespace GARTEBEX.DataStore.IO
{
    public enum IOFormat
    {
        Apa,
        Csv,
        Sima,
        Legacy35,
        Legacy57,
        Legacy34
    }

    public enum ImportResult
    {
        OK,
        NeedMerge
    }

    public enum MergeAction
    {
        None,
        Ignore,
        Update,
        Create
    }

    /// <summary>
    /// The class and new() constraints let an implementation build each item with new TItem()
    /// before filling it from the file.
    /// </summary>
    public interface IImporter<TItem> where TItem : class, new()
    {
        IOFormat Format { get; }
        Encoding DefaultEncoding { get; set; }

        /// <summary>
        /// Every operation takes one of four inputs: a FileInfo or an IFile, each with or without
        /// an explicit Encoding.
        /// </summary>
        bool CheckFormat(FileInfo file);
        bool CheckFormat(FileInfo file, Encoding encoding);
        bool CheckFormat(IFile file);
        bool CheckFormat(IFile file, Encoding encoding);
        Task<bool> CheckFormatAsync(FileInfo file);
        Task<bool> CheckFormatAsync(FileInfo file, Encoding encoding);
        Task<bool> CheckFormatAsync(IFile file);
        Task<bool> CheckFormatAsync(IFile file, Encoding encoding);

        IEnumerable<TItem> Import(FileInfo file);
        IEnumerable<TItem> Import(FileInfo file, Encoding encoding);
        IEnumerable<TItem> Import(IFile file);
        IEnumerable<TItem> Import(IFile file, Encoding encoding);

        Task<IEnumerable<TItem>> ImportAsync(FileInfo file);
        Task<IEnumerable<TItem>> ImportAsync(FileInfo file, Encoding encoding);
        Task<IEnumerable<TItem>> ImportAsync(IFile file);
        Task<IEnumerable<TItem>> ImportAsync(IFile file, Encoding encoding);
    }
}
