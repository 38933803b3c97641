/*
 * Wraps a reported count of static epochs as a read-only logging info value, tagged with the
 * StaticEpochs kind.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogStaticEpochs : ILogStaticEpochs
    {
        #region members
        private uint _epochs;

        public uint Epochs
        {
            get { return this._epochs; }
            // Only the constructor sets the count, and because it is unsigned it cannot be
            // negative.
            private set { this._epochs = value; }
        }

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.StaticEpochs;
            }
        }
        #endregion // members

        #region ctors
        public LogStaticEpochs(uint epochs)
        {
            Epochs = epochs;
        }
        #endregion // ctors
    }
}
