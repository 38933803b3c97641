using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Sets the horizontal angle of the reference circle.
    /// </summary>
    public interface ISsiReferenceCircle : ISsiInterface
    {
        void SetHorizontalAngle(double horizontalAngle);
        IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback, object state);
        IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback);
        void EndSetHorizontalAngle(IAsyncResult asyncResult);
    }
}
