// The SX-Series stand-in instrument's settings: PIN and PUK, horizontal circle adjustment, tilt
// compensator, lost-target follow time, radio, startup radio, Wi-Fi, HaLow and the target
// illumination (status light), as last set.
using System.Linq;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// Reflectorless distance accuracy (m, ppm) and the survey value the driver scales to the
		// carrier wavelength and refractive index.
		private const double ReflectorlessAccuracy = 0.002, ReflectorlessPpm = 2.0, PpmReference = 2.5;

		private string puk = "12345678", wifiKey = "";

		private double circleAdjustment;

		private MarkKind compensator = MarkKind.On;

		private uint followTimeMs = 1000, haLowChannel = 101, haLowTxPower = 20;

		private sbyte radioNetwork;

		private byte radioChannel;

		private Handle[] activeRadios = { Handle.Primary };

		private LinkMode illumination = LinkMode.Mode2;

		private ushort wifiChannel = 1;

		private ChannelConfig2 wifiConfig = ChannelConfig2.None;

		private static readonly ushort[] WifiChannels = { 1, 6, 11 };

		private static readonly uint[] HaLowChannels = { 101, 102, 103 };

		private ValueWrapper Config(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case SetPin set:
				pin = (string)set.Pin;
				return new SetPinDescriptor();
			case GetPinPuk _:
				return new GetPinPukDescriptor((AsciiStringValue)(pin ?? ""), (AsciiStringValue)puk);
			case SetHorizontalCircleAdjustMessage2 adjust:
				circleAdjustment = (double)adjust.Adjustment;
				return new SetHorizontalCircleAdjustReply();
			case GetHorizontalCircleAdjustMessage2 _:
				return new GetHorizontalCircleAdjustReply((DoubleValue)circleAdjustment);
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
			case SetCirronetNetworkConfigurationRequest set:
				radioNetwork = (sbyte)set.NetworkConfig;
				radioChannel = (byte)set.RadioConfig;
				return new SetCirronetNetworkConfigurationResponse();
			case GetCirronetNetworkConfigurationRequest _:
				return new GetCirronetNetworkConfigurationResponse((SByteValue)radioNetwork, (ByteValue)radioChannel);
			case SetActiveRadioRequest set:
				activeRadios = set.ActiveRadios.Select(radio => radio.Mode).ToArray();
				return new SetActiveRadioResponse();
			case GetActiveRadioRequest _:
				return new GetActiveRadioReply((ItemList<SingleValueRecord>)activeRadios.Select(mode => new SingleValueRecord(mode)).ToArray());
			case ApplyWirelessChangesRequest _:
				return new ApplyWirelessChangesResponse();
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
				return new GetHalowNetworkApInfoReply((AsciiStringValue)("SX" + SerialLow), (UInt32Value)haLowChannel, (UInt32Value)haLowTxPower, (AsciiStringValue)Bounds.Etsi.ToString(), wifiKey == "" ? AuthenticationMode.None : AuthenticationMode.Sae);
			case SetHalowApChannelRequest set:
				haLowChannel = (uint)set.Channel;
				return new SetHalowApChannelReply();
			case SetHalowApTxPowerRequest set:
				haLowTxPower = (uint)set.TxPower;
				return new SetHalowApTxPowerReply();
			case SetTargetIlluminationCommand set:
				illumination = set.Target;
				return new SetTargetIlluminationEmpty();
			}
			return null;
		}
	}
}
