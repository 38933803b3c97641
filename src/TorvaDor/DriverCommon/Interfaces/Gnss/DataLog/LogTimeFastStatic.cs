/*
 * Carries three unsigned time values keyed to 4, 5 and 6 satellites. The constructor sets them
 * once and they are exposed read-only. The object tags itself as fast-static logging-time
 * information for code that receives it only as an ILogInfo.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogTimeFastStatic : TorvaDor.Interfaces.Gnss.DataLog.ILogTimeFastStatic, TorvaDor.Interfaces.Gnss.DataLog.ILogInfo
    {
        private uint time4SV;
        private uint time5SV;
        private uint time6SV;
        public LogTimeFastStatic(uint time4SV, uint time5SV, uint time6SV)
        {
            this.time4SV = time4SV;
            this.time5SV = time5SV;
            this.time6SV = time6SV;
        }
        public uint Time4SV
        {
            get
            {
                return this.time4SV;
            }
            private set
            {
                this.time4SV = value;
            }
        }
        public uint Time5SV
        {
            get
            {
                return this.time5SV;
            }
            private set
            {
                this.time5SV = value;
            }
        }
        public uint Time6SV
        {
            get
            {
                return this.time6SV;
            }
            private set
            {
                this.time6SV = value;
            }
        }
        /// <summary>
        /// Fixed tag that lets a holder of the general ILogInfo tell this kind of log information
        /// apart from the others.
        /// </summary>
        public TorvaDor.Interfaces.Gnss.DataLog.LoggingInfoType LoggingInfoType => TorvaDor.Interfaces.Gnss.DataLog.LoggingInfoType.LoggingTimeFastStatic;
    }
}
