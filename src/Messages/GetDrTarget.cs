/*
 * Pairs an empty GetDrTarget request with a response carrying one LnWrapper target, both on Port
 * 11. The request writes and reads no bytes. The response writes the target through its own Write
 * and reads it back with TypeCodes.ReadInstance. Its Read sets Kind to Loaded, or to Faulted
 * before rethrowing an exception.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Gets the reflectorless target.
/// </summary>
[Sequence]
internal class GetDrTargetRequest : ValueRecord<GetDrTargetRequest>
{
	public const byte Code = 11;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "GetDrTarget";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}

/// <summary>
/// Response carrying the reflectorless target.
/// </summary>
[Mapping]
internal class GetDrTargetResponse : ReadableValue<GetDrTargetResponse>
{
	private LnWrapper target;

	public const byte Code = 11;

	/// <summary>
	/// A new LnWrapper keeps Write from dereferencing null on a newly built response.
	/// </summary>
	public GetDrTargetResponse()
	{
		target = new LnWrapper();
	}

	public GetDrTargetResponse(LnWrapper target)
	{
		this.target = target;
	}

	public LnWrapper Target
	{
		get { return target; }
		set { target = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "GetDrTarget";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
		target.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// The out assignment replaces the target set by the constructor. Kind is set to Loaded
			// only after this read returns.
			TypeCodes.ReadInstance<LnWrapper>(reader, out target);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
