namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    using System;
    using TorvaDor.Interfaces.Gnss.DataLog;
    /// <summary>
    /// Implementation of <see cref="IAvailableMemory"/>.
    /// </summary>
    public class AvailableMemory : IAvailableMemory
    {
        #region Fields

        private UInt64 _bytes = 0;

        #endregion


        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="bytes">Remaining number of bytes.</param>
        public AvailableMemory(UInt64 bytes)
        {
            // The value is set once here; the private setter keeps it fixed for the lifetime of
            // the object.
            Bytes = bytes;
        }

        #region IAvailableMemory interface implementation

        /// <summary>
        /// See <see cref="IAvailableMemory.Bytes"/>.
        /// </summary>
        public UInt64 Bytes
        {
            get
            {
                return _bytes;
            }
            private set
            {
                _bytes = value;
            }
        }
        #endregion

        #region ILogInfo interface implementation

        /// <summary>
        /// See <see cref="ILogInfo.LoggingInfoType"/>.
        /// </summary>
        public LoggingInfoType LoggingInfoType
        {
            // Lets consumers holding an ILogInfo identify this entry as available memory without a
            // type check.
            get { return LoggingInfoType.AvailableMemory; }
        }

        #endregion
    }
}
