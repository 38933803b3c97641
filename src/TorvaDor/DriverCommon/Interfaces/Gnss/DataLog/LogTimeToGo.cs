/*
 * Carries one signed time value, fixed at construction because its setter is private. It tags
 * itself as time-to-go information, so holders of an ILogInfo can tell its kind.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogTimeToGo : TorvaDor.Interfaces.Gnss.DataLog.ILogTimeToGo, TorvaDor.Interfaces.Gnss.DataLog.ILogInfo
    {
        private int time;
        public LogTimeToGo(int time)
        {
            this.time = time;
        }
        public int Time
        {
            get
            {
                return this.time;
            }
            private set
            {
                this.time = value;
            }
        }
        public TorvaDor.Interfaces.Gnss.DataLog.LoggingInfoType LoggingInfoType => TorvaDor.Interfaces.Gnss.DataLog.LoggingInfoType.LogTimeToGo;
    }
}
