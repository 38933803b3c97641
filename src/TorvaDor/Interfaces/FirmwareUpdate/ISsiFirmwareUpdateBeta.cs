using System;

namespace TorvaDor.Interfaces.FirmwareUpdate
{
    /// <summary>
    /// Installs a firmware file on the sensor and reports the progress.
    /// </summary>
    public interface ISsiFirmwareUpdateBeta : ISsiInterface
    {
        event EventHandler<ProgressEventArgs> Progress;

        void FirmwareUpdate(string firmwareFile);

        IAsyncResult BeginFirmwareUpdate(string firmwareFile, AsyncCallback callback, object state);

        IAsyncResult BeginFirmwareUpdate(string firmwareFile, AsyncCallback callback);

        void EndFirmwareUpdate(IAsyncResult asyncResult);

        void CancelFirmwareUpdate();

        IAsyncResult BeginCancelFirmwareUpdate(AsyncCallback callback, object state);

        IAsyncResult BeginCancelFirmwareUpdate(AsyncCallback callback);

        void EndCancelFirmwareUpdate(IAsyncResult asyncResult);
    }
}
