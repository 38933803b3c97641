using System;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Focuses the telescope to a slope distance.
    /// </summary>
    public interface ISsiServoFocus : ISsiInterface
    {
        void SetFocusDistance(double slopeDistance);
        IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback, object state);
        IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback);
        void EndSetFocusDistance(IAsyncResult asyncResult);
    }
}
