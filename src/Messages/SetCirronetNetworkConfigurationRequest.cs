/*
 * Sends command 11 with a signed-byte network value followed by an unsigned-byte radio value.
 * Write emits networkConfig_ then radioConfig_, and Read restores them in that order, so their
 * order on the wire is fixed by these two methods. GetCirronetNetworkConfigurationResponse uses
 * the same layout under command 10.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

[Sequence]
internal class SetCirronetNetworkConfigurationRequest : ValueRecord<SetCirronetNetworkConfigurationRequest>
{
	private SByteValue networkConfig_;

	private ByteValue radioConfig_;

	public const byte CommandIdValue = 11;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => CommandIdValue;

	public override string Label => "SetCirronetNetworkConfiguration";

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

	public SetCirronetNetworkConfigurationRequest()
	{
		// Both values start as new objects, so Write never meets a null field on a default-built
		// request.
		networkConfig_ = new SByteValue();
		radioConfig_ = new ByteValue();
	}

	public SetCirronetNetworkConfigurationRequest(SByteValue networkConfig, ByteValue radioConfig)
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
			// Reached only when both reads return; if the radio read throws, networkConfig_ keeps
			// its newly read value and Kind becomes Faulted.
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
