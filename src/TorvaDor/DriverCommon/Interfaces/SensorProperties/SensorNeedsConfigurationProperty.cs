/*
 * A sensor property carrying a settable flag tagged SensorPropertyType.NeedsConfiguration, so
 * lookups by that type find it; the flag reads false until assigned.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorNeedsConfigurationProperty : ISensorNeedsConfigurationProperty
    {
        #region Implementation of ISensorNeedsConfigurationProperty
        public bool Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.NeedsConfiguration;
        #endregion
    }
}
