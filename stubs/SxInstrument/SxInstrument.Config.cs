// The SX-Series stand-in instrument's settings: tilt compensator, lost-target follow time, Wi-Fi
// and HaLow, as last set.
using System.Linq;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// Reflectorless distance accuracy (m, ppm) and the survey value the driver scales to the
		// carrier wavelength and refractive index.
		private const double ReflectorlessAccuracy = 0.002, ReflectorlessPpm = 2.0, PpmReference = 2.5;

		private string wifiKey = "";

		private MarkKind compensator = MarkKind.On;

		private uint followTimeMs = 1000, haLowChannel = 101, haLowTxPower = 20;

		private ushort wifiChannel = 1;

		private Bounds haLowRegion = Bounds.Etsi;

		private ChannelConfig2 wifiConfig = ChannelConfig2.None;

		private static readonly ushort[] WifiChannels = { 1, 6, 11 };

		private static readonly uint[] HaLowChannels = { 101, 102, 103 };

		private ValueWrapper Config(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case SetTiltCompensationCommand set:
				compensator = set.Tilt;
				return new SetTiltCompensationResponse();
			case GetTiltCompensationRequest _:
				return new GetTiltCompensationResponse(compensator);
			case SetPredictiveTrackingTimeRequest set:
				followTimeMs = (uint)set.Time;
				return new SetPredictiveTrackingTimeResponse();
			case PredictiveTrackingTimeRequest _:
				return new PredictiveTrackingTimeMessage((UInt32Value)followTimeMs);
			case SetChannelRangeRequest set:
				wifiChannel = (ushort)set.RangeLimit;
				wifiConfig = set.ChannelConfig;
				return new SetChannelRangeResponse();
			case GetChannelRangeRequest _:
				return new GetChannelRangeResponse(wifiConfig, (ItemList<UInt16Value>)WifiChannels.Select(channel => (UInt16Value)channel).ToArray(), (UInt16Value)wifiChannel);
			case WlanPasskeyMessage set:
				wifiKey = (string)set.PasskeyBlock;
				return new WlanPasskeyAckMessage();
			case GetHalowApChannelsRequest _:
				return new GetHalowApChannelsReply((ItemList<UInt32Value>)HaLowChannels.Select(channel => (UInt32Value)channel).ToArray());
			case GetHalowNetworkApInfoRequest _:
				return new GetHalowNetworkApInfoReply((AsciiStringValue)("SX" + SerialLow), (UInt32Value)haLowChannel, (UInt32Value)haLowTxPower, (AsciiStringValue)haLowRegion.ToString(), wifiKey == "" ? AuthenticationMode.None : AuthenticationMode.Sae);
			case SetHalowApChannelRequest set:
				haLowChannel = (uint)set.Channel;
				return new SetHalowApChannelReply();
			case SetHalowApTxPowerRequest set:
				haLowTxPower = (uint)set.TxPower;
				return new SetHalowApTxPowerReply();
			case SetHalowApChannelAndRegionRequest set:
				haLowChannel = (uint)set.Setting;
				haLowRegion = set.Region;
				return new SetHalowApChannelAndRegionReply();
			}
			return null;
		}
	}
}
