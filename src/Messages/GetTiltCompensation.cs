/*
 * Requests the current tilt compensation and returns it as a single MarkKind value, with both
 * types on Port 7. The request has no payload. The response writes the enum with
 * SerializableObject.WriteEnum and reads it with ReadEnum, so the two helpers must agree on how
 * the enum is encoded. Read marks Kind as Loaded, or as Faulted when the read throws, and rethrows
 * in that case.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Returns the information of the current tilt compensation.
/// </summary>
[Sequence]
internal class GetTiltCompensationRequest : ValueRecord<GetTiltCompensationRequest>
{
	public const byte Code = 7;

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "GetTiltCompensation";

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
/// Response carrying the current tilt compensation.
/// </summary>
[Mapping]
internal class GetTiltCompensationResponse : ReadableValue<GetTiltCompensationResponse>
{
	private MarkKind compensation;

	public const byte Code = 7;

	/// <summary>
	/// Starts at the MarkKind zero value, so a response that has not been read reports that value
	/// rather than a received one.
	/// </summary>
	public GetTiltCompensationResponse()
	{
		compensation = default(MarkKind);
	}

	public GetTiltCompensationResponse(MarkKind compensation)
	{
		this.compensation = compensation;
	}

	public MarkKind Compensation
	{
		get { return compensation; }
		set { compensation = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "GetTiltCompensation";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)0;

	public override void Write(BinaryWriter writer)
	{
		SerializableObject.WriteEnum<MarkKind>(compensation, writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// The field is overwritten only once ReadEnum returns, so a failed read keeps the
			// previous compensation.
			compensation = (MarkKind)SerializableObject.ReadEnum<MarkKind>(reader);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
