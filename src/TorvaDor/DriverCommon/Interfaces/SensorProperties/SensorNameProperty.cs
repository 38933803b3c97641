/*
 * A sensor property carrying a settable string tagged SensorPropertyType.Name for type-based
 * lookup; Value stays null until something assigns it.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorNameProperty : ISensorNameProperty
    {
        #region Implementation of ISensorProperty
        public string Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.Name;
        #endregion
    }
}
