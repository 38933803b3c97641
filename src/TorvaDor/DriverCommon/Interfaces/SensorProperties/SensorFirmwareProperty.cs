/*
 * A sensor property carrying a settable string tagged SensorPropertyType.Firmware, so lookups by
 * that type find it; Value stays null until assigned.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorFirmwareProperty : ISensorFirmwareProperty
    {
        #region Implementation of ISensorFirmwareProperty
        public string Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.Firmware;
        #endregion
    }
}
