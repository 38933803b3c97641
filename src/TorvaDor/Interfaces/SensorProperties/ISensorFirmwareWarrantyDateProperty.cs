using System;

namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The date the firmware warranty of the sensor ends.
    /// </summary>
    public interface ISensorFirmwareWarrantyDateProperty : ISensorProperty<DateTime>
    {
    }
}
