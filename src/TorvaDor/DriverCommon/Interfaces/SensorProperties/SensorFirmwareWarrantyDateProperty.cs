/*
 * A sensor property carrying a settable DateTime tagged SensorPropertyType.FirmwareWarrantyDate,
 * which lets collections find it by that type; Value defaults to DateTime.MinValue until assigned.
 */
using System;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public class SensorFirmwareWarrantyDateProperty : ISensorFirmwareWarrantyDateProperty
    {
        #region Implementation of ISensorFirmwareWarrantyDateProperty
        public DateTime Value { get; set; }
        #endregion

        #region Implementation of ISensorProperty
        public SensorPropertyType SensorPropertyType => SensorPropertyType.FirmwareWarrantyDate;
        #endregion
    }
}
