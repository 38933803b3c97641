/*
 * A sensor property carrying a settable flag tagged SensorPropertyType.Licensed, so lookups by
 * that type find it; the flag is false until assigned.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorLicensedProperty : ISensorLicensedProperty
    {
        #region Implementation of ISensorLicensedProperty
        public bool Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.Licensed;
        #endregion
    }
}
