/*
 * A sensor property holding a settable flag, tagged with
 * SensorPropertyType.FirmwareUpdateRecommended so that property collections can look it up by that
 * type; the flag starts false.
 */
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class FirmwareUpdateRecommendedProperty : IFirmwareUpdateRecommendedProperty
    {
        #region Implementation of IFirmwareUpdateRecommendedProperty
        public bool Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.FirmwareUpdateRecommended;
        #endregion
    }
}
