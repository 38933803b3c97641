namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The information of one logging update, looked up by its type.
    /// </summary>
    public interface ILogInfoContainer
    {
        bool HasLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo;
        TLogInfo GetLogInfo<TLogInfo>(LoggingInfoType<TLogInfo> loggingInfoType) where TLogInfo : ILogInfo;
    }
}
