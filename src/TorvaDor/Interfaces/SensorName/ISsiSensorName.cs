using System;

namespace TorvaDor.Interfaces.SensorName
{
    /// <summary>
    /// Reads and sets the name the sensor goes by.
    /// </summary>
    public interface ISsiSensorName : ISsiInterface
    {
        void SetSensorName(string sensorName);

        IAsyncResult BeginSetSensorName(string sensorName, AsyncCallback callback, object state);

        IAsyncResult BeginSetSensorName(string sensorName, AsyncCallback callback);

        void EndSetSensorName(IAsyncResult asyncResult);

        string GetSensorName();

        IAsyncResult BeginGetSensorName(AsyncCallback callback, object state);

        IAsyncResult BeginGetSensorName(AsyncCallback callback);

        string EndGetSensorName(IAsyncResult asyncResult);
    }
}
