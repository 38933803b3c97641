namespace TorvaDor.Interfaces
{
    /// <summary>
    /// Raised when a scan fails.
    /// </summary>
    public class ScanErrorException : SsiException
    {
        /// <summary>
        /// Initializes a new instance of the ScanErrorException class.
        /// </summary>
        public ScanErrorException(string message, bool instrumentMoved)
            : base(message)
        {
            InstrumentMoved = instrumentMoved;
        }

        /// <summary>
        /// Gets a value indicating whether the instrument moved during the scan.
        /// </summary>
        public bool InstrumentMoved { get; private set; }
    }
}
