/*
 * A sensor property carrying a settable long tagged SensorPropertyType.InstalledMemory for
 * type-based lookup; Value is zero until assigned, and the code attaches no unit to it.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorInstalledMemoryProperty : ISensorInstalledMemoryProperty
    {
        #region Implementation of ISensorInstalledMemoryProperty
        public long Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.InstalledMemory;
        #endregion
    }
}
