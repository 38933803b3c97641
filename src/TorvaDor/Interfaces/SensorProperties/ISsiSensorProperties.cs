using System;

namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// Reads the fixed properties of the sensor (model, serial number, firmware, ...).
    /// </summary>
    public interface ISsiSensorProperties : ISsiInterface
    {
        TSensorProperty GetProperty<TSensorProperty>(SensorPropertyType<TSensorProperty> sensorPropertyType) where TSensorProperty : class, ISensorProperty;

        TSensorProperty GetProperty<TSensorProperty>() where TSensorProperty : class, ISensorProperty;

        bool HasProperty(SensorPropertyType sensorPropertyType);

        ISensorProperty GetProperty(SensorPropertyType sensorPropertyType);

        IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback, object state) where TSensorProperty : class, ISensorProperty;

        IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback) where TSensorProperty : class, ISensorProperty;

        TSensorProperty EndGetProperty<TSensorProperty>(IAsyncResult asyncResult) where TSensorProperty : class, ISensorProperty;
    }
}
