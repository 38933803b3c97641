using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing parameters for HaLow connection.
    /// </summary>
    public class ConnectionParameterHaLowSettings : IConnectionParameterHaLowSettings
    {
        /// <inheritdoc /> 
        public virtual ConnectionParameterType Type => ConnectionParameterType.HaLowSettings;
    }
}
