using System;

namespace TorvaDor.Interfaces
{
    /// <summary>
    /// Reads the air pressure measured by the sensor.
    /// </summary>
    public interface ISsiPressure : ISsiInterface
    {
        double GetPressure();

        IAsyncResult BeginGetPressure(AsyncCallback callback, object state);

        IAsyncResult BeginGetPressure(AsyncCallback callback);

        double EndGetPressure(IAsyncResult asyncResult);
    }
}
