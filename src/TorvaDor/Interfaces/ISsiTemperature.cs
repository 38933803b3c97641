using System;

namespace TorvaDor.Interfaces
{
    /// <summary>
    /// Reads the temperature measured by the sensor.
    /// </summary>
    public interface ISsiTemperature : ISsiInterface
    {
        double GetTemperature();

        IAsyncResult BeginGetTemperature(AsyncCallback callback, object state);

        IAsyncResult BeginGetTemperature(AsyncCallback callback);

        double EndGetTemperature(IAsyncResult asyncResult);
    }
}
