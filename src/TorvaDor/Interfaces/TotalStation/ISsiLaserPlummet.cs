using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Brightness of the laser plummet.
    /// </summary>
    public interface ISsiLaserPlummet : ISsiInterface
    {
        int GetBrightness();
        void SetBrightness(int brightness);
        IAsyncResult BeginGetBrightness(AsyncCallback callback, object state);
        IAsyncResult BeginGetBrightness(AsyncCallback callback);
        int EndGetBrightness(IAsyncResult asyncResult);
        IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback, object state);
        IAsyncResult BeginSetBrightness(int brightness, AsyncCallback callback);
        void EndSetBrightness(IAsyncResult asyncResult);
    }
}
