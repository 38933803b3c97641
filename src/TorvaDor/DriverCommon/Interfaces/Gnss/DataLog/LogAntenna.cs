namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    using TorvaDor.Interfaces.Gnss.Antenna;
    using TorvaDor.Interfaces.Gnss.DataLog;
    /// <summary>
    /// Implementation of <see cref="ILogAntenna"/>.
    /// </summary>
    public class LogAntenna : ILogAntenna
    {
        #region Fields

        private IAntenna _antenna = null;

        #endregion

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="antenna">
        /// Antenna whose attributes are contained in the returned log info.
        /// </param>
        public LogAntenna(IAntenna antenna)
        {
            // The antenna reference is stored as given, with no null check, and cannot be changed
            // afterwards.
            Antenna = antenna;
        }

        #region ILogAntenna interface implementation

        /// <summary>
        /// See <see cref="ILogAntenna.Antenna"/>.
        /// </summary>
        public virtual IAntenna Antenna
        {
            get
            {
                return _antenna;
            }
            private set
            {
                _antenna = value;
            }
        }

        #endregion

        #region ILogInfo interface implementation

        /// <summary>
        /// See <see cref="ILogInfo.LoggingInfoType"/>.
        /// </summary>
        public LoggingInfoType LoggingInfoType
        {
            // Identifies this entry as antenna information for consumers holding an ILogInfo.
            get { return LoggingInfoType.Antenna; }
        }

        #endregion
    }
}
