using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.Interfaces.Gnss.SensorProperties
{
    /// <summary>
    /// The sensor properties a GNSS receiver adds.
    /// </summary>
    public class SensorPropertyTypeGnss : SensorPropertyType
    {
        public static readonly SensorPropertyType<ISensorReceiverIdProperty> ReceiverId = new SensorPropertyType<ISensorReceiverIdProperty>("ReceiverId");
        public static readonly SensorPropertyType<ISensorNumberOfChannelsProperty> NumberOfChannels = new SensorPropertyType<ISensorNumberOfChannelsProperty>("NumberOfChannels");
        public static readonly SensorPropertyType<IIsCatalystReceiverProperty> IsCatalystReceiver = new SensorPropertyType<IIsCatalystReceiverProperty>("IsCatalystReceiver");

        protected SensorPropertyTypeGnss(string name) : base(name) { }
    }
}
