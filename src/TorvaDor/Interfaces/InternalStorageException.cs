namespace TorvaDor.Interfaces
{
    /// <summary>
    /// Raised when the instrument's internal storage (memory card) cannot be used.
    /// </summary>
    public class InternalStorageException : SsiException
    {
        /// <summary>
        /// Initializes a new instance of the InternalStorageException class.
        /// </summary>
        public InternalStorageException(bool cardMissing, bool cardReadonly, bool fileSystemError, bool cardFull)
            : base("Internal storage error")
        {
            CardMissing = cardMissing;
            CardReadonly = cardReadonly;
            FileSystemError = fileSystemError;
            CardFull = cardFull;
        }

        public bool CardMissing { get; private set; }

        public bool CardReadonly { get; private set; }

        public bool FileSystemError { get; private set; }

        public bool CardFull { get; private set; }
    }
}
