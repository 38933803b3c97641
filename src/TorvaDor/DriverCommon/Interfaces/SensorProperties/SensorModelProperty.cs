/*
 * A sensor property carrying a settable string tagged SensorPropertyType.Model for type-based
 * lookup; Value stays null until something assigns it.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorModelProperty : ISensorModelProperty
    {
        #region Implementation of ISensorProperty
        public string Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.Model;
        #endregion
    }
}
