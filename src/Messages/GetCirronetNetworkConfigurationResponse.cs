/*
 * Holds the reply to command 10: a signed-byte network value followed by an unsigned-byte radio
 * value. Write emits networkConfig_ then radioConfig_, and Read fills them back in that order
 * through TypeCodes.ReadInstance, so swapping either side would put each value in the wrong field.
 * Its body has the same layout as SetCirronetNetworkConfigurationRequest, which uses command 11.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Mapping]
internal class GetCirronetNetworkConfigurationResponse : ReadableValue<GetCirronetNetworkConfigurationResponse>
{
	private SByteValue networkConfig_;

	private ByteValue radioConfig_;

	public const byte CommandIdValue = 10;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "GetCirronetNetworkConfiguration";

	public override byte Level => 253;

	public override UInt16Value Descriptor => (UInt16Value)2;

	public SByteValue NetworkConfig
	{
		get
		{
			return networkConfig_;
		}
		set
		{
			networkConfig_ = value;
		}
	}

	public ByteValue RadioConfig
	{
		get
		{
			return radioConfig_;
		}
		set
		{
			radioConfig_ = value;
		}
	}

	public GetCirronetNetworkConfigurationResponse()
	{
		// Both fields start as new value objects rather than null.
		networkConfig_ = new SByteValue();
		radioConfig_ = new ByteValue();
	}

	public GetCirronetNetworkConfigurationResponse(SByteValue networkConfig, ByteValue radioConfig)
	{
		this.networkConfig_ = networkConfig;
		this.radioConfig_ = radioConfig;
	}

	public override void Write(BinaryWriter message_stream)
	{
		try
		{
			networkConfig_.Write(message_stream);
			radioConfig_.Write(message_stream);
		}
		catch (Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader message_stream, int message_size)
	{
		try
		{
			TypeCodes.ReadInstance(message_stream, out networkConfig_);
			TypeCodes.ReadInstance(message_stream, out radioConfig_);
			// Reached only after both reads return; if the second read throws, networkConfig_
			// already holds the newly read value while Kind becomes Faulted.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
