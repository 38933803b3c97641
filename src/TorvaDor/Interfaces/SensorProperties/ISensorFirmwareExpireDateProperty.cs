using System;

namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// The date the firmware licence of the sensor expires.
    /// </summary>
    public interface ISensorFirmwareExpireDateProperty : ISensorProperty<DateTime>
    {
    }
}
