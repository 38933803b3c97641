namespace TorvaDor.Interfaces.SensorProperties
{
    /// <summary>
    /// Kind of sensor property; every kind is one shared instance. Sensor families add kinds in derived classes.
    /// </summary>
    public class SensorPropertyType
    {
        public static readonly SensorPropertyType<ISensorNameProperty> Name = new SensorPropertyType<ISensorNameProperty>("Name");
        public static readonly SensorPropertyType<ISensorModelProperty> Model = new SensorPropertyType<ISensorModelProperty>("Model");
        public static readonly SensorPropertyType<ISensorSerialNumberProperty> SerialNumber = new SensorPropertyType<ISensorSerialNumberProperty>("SerialNumber");
        public static readonly SensorPropertyType<ISensorFirmwareProperty> Firmware = new SensorPropertyType<ISensorFirmwareProperty>("Firmware");
        public static readonly SensorPropertyType<ISensorFirmwareExpireDateProperty> FirmwareExpireDate = new SensorPropertyType<ISensorFirmwareExpireDateProperty>("FirmwareExpireDate");
        public static readonly SensorPropertyType<ISensorFirmwareWarrantyDateProperty> FirmwareWarrantyDate = new SensorPropertyType<ISensorFirmwareWarrantyDateProperty>("FirmwareWarrantyDate");
        public static readonly SensorPropertyType<ISensorInstalledMemoryProperty> InstalledMemory = new SensorPropertyType<ISensorInstalledMemoryProperty>("InstalledMemory");
        public static readonly SensorPropertyType<ISensorLicensedProperty> Licensed = new SensorPropertyType<ISensorLicensedProperty>("Licensed");
        public static readonly SensorPropertyType<ISensorNeedsConfigurationProperty> NeedsConfiguration = new SensorPropertyType<ISensorNeedsConfigurationProperty>("NeedsConfiguration");
        public static readonly SensorPropertyType<IFirmwareUpdateRecommendedProperty> FirmwareUpdateRecommended = new SensorPropertyType<IFirmwareUpdateRecommendedProperty>("FirmwareUpdateRecommended");

        /// <summary>
        /// Initializes a new instance of the SensorPropertyType class.
        /// </summary>
        /// <param name="name">The name of the property kind.</param>
        protected SensorPropertyType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
