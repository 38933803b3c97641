namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// A port NMEA messages can be sent on; compared by reference.
    /// </summary>
    public class NmeaDevicePort
    {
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
