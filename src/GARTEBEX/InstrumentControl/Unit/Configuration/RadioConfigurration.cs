/*
 * Immutable pair of radio channel and network id, fixed at construction and exchanged with the
 * configuration unit.
 */
namespace GARTEBEX.InstrumentControl.Unit.Configuration
{
    public sealed class RadioConfigurration
    {
        public int Channel { get; }
        public int NetworkId { get; }

        public RadioConfigurration(int channel, int networkId)
        {
            Channel = channel;
            NetworkId = networkId;
        }
    }
}
