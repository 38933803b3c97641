/*
 * Carries an antenna height configuration as a log parameter whose type is always
 * LogAntennaHeight. There is no constructor argument, so the configuration is null after
 * construction and is set afterwards through the public setter.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    using TorvaDor.Interfaces.Gnss.Antenna;
    using TorvaDor.Interfaces.Gnss.DataLog;

    /// <summary>
    /// Implementation of <see cref="ILogAntennaHeightParameter"/>.
    /// </summary>
    public class LogAntennaHeightParameter : ILogAntennaHeightParameter
    {
        #region Fields

        private AntennaHeightConfiguration _heightConfiguration = null;

        #endregion


        #region ILogAntennaHeightParameter interface implementation

        /// <summary>
        /// See <see cref="ILogAntennaHeightParameter.HeightConfiguration"/>.
        /// </summary>
        public virtual AntennaHeightConfiguration HeightConfiguration
        {
            get
            {
                return _heightConfiguration;
            }
            set
            {
                _heightConfiguration = value;
            }
        }

        #endregion

        #region ILogParameter interface implementation

        /// <summary>
        /// See <see cref="ILogParameter.LogParameterType"/>
        /// </summary>
        public LogParameterType LogParameterType
        {
            // Stays constant whatever configuration is stored, so the parameter type is known even
            // while HeightConfiguration is still null.
            get { return LogParameterType.LogAntennaHeight; }
        }

        #endregion
    }
}
