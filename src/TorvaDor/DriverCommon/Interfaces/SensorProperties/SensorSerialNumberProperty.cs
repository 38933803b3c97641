/*
 * A sensor property carrying a settable string tagged SensorPropertyType.SerialNumber for
 * type-based lookup; Value stays null until assigned and is not checked.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorSerialNumberProperty : ISensorSerialNumberProperty
    {
        #region Implementation of ISensorProperty
        public string Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.SerialNumber;
        #endregion
    }
}
