using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Scans the ID of the target in view.
    /// </summary>
    public interface ISsiTargetIdScanning : ISsiInterface
    {
        int ScanTargetId();
        IAsyncResult BeginScanTargetId(AsyncCallback callback, object state);
        IAsyncResult BeginScanTargetId(AsyncCallback callback);
        int EndScanTargetId(IAsyncResult asyncResult);
    }
}
