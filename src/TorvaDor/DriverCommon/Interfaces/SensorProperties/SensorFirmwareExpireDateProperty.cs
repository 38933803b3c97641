/*
 * A sensor property holding a settable DateTime, tagged with SensorPropertyType.FirmwareExpireDate
 * for lookup; until it is set, Value is DateTime.MinValue, the default.
 */
using System;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorFirmwareExpireDateProperty : ISensorFirmwareExpireDateProperty
    {
        #region Implementation of ISensorFirmwareExpireDateProperty
        public DateTime Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.FirmwareExpireDate;
        #endregion
    }
}
