using System.IO;
using LiteDB;

namespace GARTEBEX.DataStore
{
    /// <summary>
    /// A LiteDB database on a file that this process holds alone. The data file and its log
    /// ("name-log.fxd", as LiteDB names it) are each opened through one FileStream and handed to
    /// LiteDB: on Mono, LiteDB's own file connection reads through extra handles and its
    /// Checkpoint fails ("ReadFull must read PAGE_SIZE bytes"), and a shared connection drops the
    /// transaction when BeginTrans is called again inside one. LiteDB leaves streams it is given
    /// open, so they are closed here with the database.
    /// </summary>
    internal sealed class FileDatabase : LiteDatabase
    {
        private readonly FileStream _data;
        private readonly FileStream _log;

        public FileDatabase(string fileName, BsonMapper mapper)
            : this(Open(fileName), Open(Path.ChangeExtension(fileName, null) + "-log" + Path.GetExtension(fileName)), mapper)
        {
        }

        private FileDatabase(FileStream data, FileStream log, BsonMapper mapper) : base(data, mapper, log)
        {
            _data = data;
            _log = log;
        }

        private static FileStream Open(string fileName) => new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (!disposing) return;

            _data.Dispose();
            _log.Dispose();
            // An empty log is removed, as LiteDB does with its own files.
            if (new FileInfo(_log.Name).Length == 0) File.Delete(_log.Name);
        }
    }
}
