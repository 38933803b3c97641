namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    using TorvaDor.Interfaces.Gnss.Antenna;
    using TorvaDor.Interfaces.Gnss.DataLog;

    /// <summary>
    /// Implementation of <see cref="ILogAntennaHeight"/>.
    /// </summary>
    public class LogAntennaHeight : ILogAntennaHeight
    {
        #region Fields

        private AntennaHeightConfiguration _heightConfiguration = null;


        #endregion

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="heightConfiguration">
        /// Antenna height configuration whose attributes are contained in the returned log info.
        /// </param>
        public LogAntennaHeight(AntennaHeightConfiguration heightConfiguration)
        {
            // The configuration reference is stored as given, with no null check; the private
            // setter prevents later replacement.
            HeightConfiguration = heightConfiguration;
        }

        #region ILogAntennaHeight interface implementation

        /// <summary>
        /// See <see cref="ILogAntennaHeight.HeightConfiguration"/>.
        /// </summary>
        public virtual AntennaHeightConfiguration HeightConfiguration
        {
            get
            {
                return _heightConfiguration;
            }
            private set
            {
                _heightConfiguration = value;
            }
        }

        #endregion

        #region ILogInfo interface implementation

        /// <summary>
        /// See <see cref="ILogInfo.LoggingInfoType"/>.
        /// </summary>
        public LoggingInfoType LoggingInfoType
        {
            // Identifies this entry as antenna height information for consumers holding an
            // ILogInfo.
            get { return LoggingInfoType.AntennaHeight; }
        }

        #endregion
    }
}
