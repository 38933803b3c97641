/*
 * Extends the NMEA output settings with serial baud rate and parity, which live on a separate
 * serial proxy obtained from the base proxy object. Setters cache the value and then forward it.
 * UpdateFromProxy refreshes the base fields first and then the serial ones.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Wrapper;

namespace CorrectionSources
{
    internal class SerialNmeaOutputSettings : ProxyNmeaOutputSettings
    {
        public SerialNmeaOutputSettings(INmeaOutputSettingsProxy proxyObject)
            : base(proxyObject)
        {
            // The base constructor has already run this override once; this call reads every field
            // again, including the serial ones.
            UpdateFromProxy();
        }

        public override int Baudrate
        {
            get
            {
                return base.Baudrate;
            }
            set
            {
                base.Baudrate = value;
                NmeaSerialOutputSettingsProxy.setBaudrate(value);
            }
        }

        public override TorvaDor.Interfaces.Parity Parity
        {
            get
            {
                return base.Parity;
            }
            set
            {
                base.Parity = value;
                NmeaSerialOutputSettingsProxy.setParity(ParityMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Fetched anew from ProxyObject on each access rather than stored, so every get and set
        /// goes through getNmeaSerialOutputSettings.
        /// </summary>
        private INmeaSerialOutputSettingsProxy NmeaSerialOutputSettingsProxy
        {
            get
            {
                return INmeaSerialOutputSettingsProxy.getNmeaSerialOutputSettings(
                    this.ProxyObject);
            }
        }

        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            base.Parity = ParityMap.Map.MapValueToKey(NmeaSerialOutputSettingsProxy.getParity());
            base.Baudrate = NmeaSerialOutputSettingsProxy.getBaudrate();
        }

        /// <summary>
        /// Maps the three parity values one-to-one between the interface and proxy enums.
        /// </summary>
        private class ParityMap : MappingTable<ParityMap, TorvaDor.Interfaces.Parity, INmeaSerialOutputSettingsProxy.ParityProxy>
        {
            protected override void Fill()
            {
                Add(TorvaDor.Interfaces.Parity.None, INmeaSerialOutputSettingsProxy.ParityProxy.None);
                Add(TorvaDor.Interfaces.Parity.Odd, INmeaSerialOutputSettingsProxy.ParityProxy.Odd);
                Add(TorvaDor.Interfaces.Parity.Even, INmeaSerialOutputSettingsProxy.ParityProxy.Even);
            }
        }
    }
}
