using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Reads and sets the offset applied to the horizontal angle.
    /// </summary>
    public interface ISsiHorizontalAngleAdjustment : ISsiInterface
    {
        double GetHorizontalAngleOffset();
        void SetHorizontalAngleOffset(double horizontalAngleOffset);
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state);
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback);
        double EndGetHorizontalAngleOffset(IAsyncResult asyncResult);
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state);
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback);
        void EndSetHorizontalAngleOffset(IAsyncResult asyncResult);
    }
}
