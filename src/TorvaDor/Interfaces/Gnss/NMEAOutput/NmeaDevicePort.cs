namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// A port NMEA messages can be sent on; compared by reference.
    /// </summary>
    public class NmeaDevicePort
    {
        public static readonly NmeaDevicePort<INmeaSerialOutputSettings> Serial = new NmeaDevicePort<INmeaSerialOutputSettings>("Serial");
        public static readonly NmeaDevicePort<INmeaBluetoothOutputSettings> Bluetooth = new NmeaDevicePort<INmeaBluetoothOutputSettings>("Bluetooth");

        private readonly string _name;

        protected NmeaDevicePort(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The typed form of a port; the type argument is the settings interface of the port.
    /// </summary>
    public class NmeaDevicePort<TNmeaOutputSettings> : NmeaDevicePort where TNmeaOutputSettings : INmeaOutputSettings
    {
        public NmeaDevicePort(string name) : base(name) { }
    }
}
