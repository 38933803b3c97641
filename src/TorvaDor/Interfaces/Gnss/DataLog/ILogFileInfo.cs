using TorvaDor.Interfaces.Gnss.ReceiverFiles;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The file being logged to.
    /// </summary>
    public interface ILogFileInfo : ILogInfo
    {
        IReceiverFileInfo ReceiverFileInfo { get; }
    }
}
