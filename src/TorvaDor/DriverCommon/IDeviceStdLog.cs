using TorvaDor.Connection;

namespace TorvaDor.DriverCommon
{
  /// <summary>
  /// Interface for logging device std logs from driver
  /// </summary>
  public interface IDeviceStdLog
  {
    void WriteError(string tag, string msg);

    void WriteInfo(string tag, string msg);

    void WriteDebug(string tag, string msg);

    void WriteWarning(string tag, string msg);
  }
}
