/*
 * Pairs an empty request with a response holding a BfWrapper target, both routed by Code 13 and
 * sharing Level 14 and Descriptor 0. The request has nothing to serialize. The response's Write
 * delegates to the target, and its Read rebuilds the target from the stream, marking Kind Loaded
 * on success and Faulted before rethrowing on failure.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Gets the prism target.
/// </summary>
[Sequence]
internal class GetPrismTargetRequest : ValueRecord<GetPrismTargetRequest>
{
	public const byte Code = 13;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "GetPrismTarget";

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
/// Response carrying the prism target.
/// </summary>
[Mapping]
internal class GetPrismTargetResponse : ReadableValue<GetPrismTargetResponse>
{
	private BfWrapper target;

	public const byte Code = 13;

	public GetPrismTargetResponse()
	{
		target = new BfWrapper();
	}

	/// <summary>
	/// Keeps the target as passed. A null target would make Write throw when it calls target.Write.
	/// </summary>
	public GetPrismTargetResponse(BfWrapper target)
	{
		this.target = target;
	}

	public BfWrapper Target
	{
		get { return target; }
		set { target = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "GetPrismTarget";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
		target.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		// Kind stays unchanged until ReadInstance returns, so a read that throws ends with Kind
		// set to Faulted rather than Loaded.
		try
		{
			TypeCodes.ReadInstance<BfWrapper>(reader, out target);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
