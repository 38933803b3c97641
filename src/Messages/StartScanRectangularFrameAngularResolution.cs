/*
 * Defines the request and response that start a rectangular-frame scan, sharing Code 5, Level 14
 * and Descriptor 5. The request lays out two enums and then the start and end PairContainer
 * values, the same field layout as the scan time estimate request. The response returns one
 * AsciiStringValue. Write and Read on each type must keep the same order. Read flags Kind as
 * Loaded after every field succeeds, or as Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Starts a scan over a rectangular frame with an angular resolution.
/// </summary>
[Sequence]
internal class StartScanRectangularFrameAngularResolutionRequest : ValueRecord<StartScanRectangularFrameAngularResolutionRequest>
{
	private ScanResolutionKind frame;
	private LayerKind angularResolution;
	private PairContainer start;
	private PairContainer end;

	public const byte Code = 5;

	/// <summary>
	/// Every field gets a value here, so a request built with no arguments writes zero-valued enums
	/// and two new PairContainer values.
	/// </summary>
	public StartScanRectangularFrameAngularResolutionRequest()
	{
		frame = default(ScanResolutionKind);
		angularResolution = default(LayerKind);
		start = new PairContainer();
		end = new PairContainer();
	}

	public StartScanRectangularFrameAngularResolutionRequest(ScanResolutionKind frame, LayerKind angularResolution, PairContainer start, PairContainer end)
	{
		this.frame = frame;
		this.angularResolution = angularResolution;
		this.start = start;
		this.end = end;
	}

	public ScanResolutionKind Frame
	{
		get { return frame; }
		set { frame = value; }
	}

	public LayerKind AngularResolution
	{
		get { return angularResolution; }
		set { angularResolution = value; }
	}

	public PairContainer Start
	{
		get { return start; }
		set { start = value; }
	}

	public PairContainer End
	{
		get { return end; }
		set { end = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "StartScanRectangularFrameAngularResolution";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)5;

	/// <summary>
	/// The wire order is frame, angularResolution, start, end. The enums go through
	/// SerializableObject, and the containers through their own Write.
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		SerializableObject.WriteEnum<ScanResolutionKind>(frame, writer);
		SerializableObject.WriteEnum<LayerKind>(angularResolution, writer);
		start.Write(writer);
		end.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// Reading the enums first matches Write. If any step throws, the fields already read
			// keep their new values and Kind ends as Faulted.
			frame = (ScanResolutionKind)SerializableObject.ReadEnum<ScanResolutionKind>(reader);
			angularResolution = (LayerKind)SerializableObject.ReadEnum<LayerKind>(reader);
			TypeCodes.ReadInstance<PairContainer>(reader, out start);
			TypeCodes.ReadInstance<PairContainer>(reader, out end);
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
/// Response of the StartScanRectangularFrameAngularResolution command.
/// </summary>
[Mapping]
internal class StartScanRectangularFrameAngularResolutionResponse : ReadableValue<StartScanRectangularFrameAngularResolutionResponse>
{
	private AsciiStringValue data;

	public const byte Code = 5;

	/// <summary>
	/// Starts with a new AsciiStringValue so Write has something to serialize before Read runs.
	/// </summary>
	public StartScanRectangularFrameAngularResolutionResponse()
	{
		data = new AsciiStringValue();
	}

	public StartScanRectangularFrameAngularResolutionResponse(AsciiStringValue data)
	{
		this.data = data;
	}

	public AsciiStringValue Data
	{
		get { return data; }
		set { data = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "StartScanRectangularFrameAngularResolution";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)5;

	public override void Write(BinaryWriter writer)
	{
		data.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// The whole response payload is this one string value, read with ReadInstance and
			// assigned through out.
			TypeCodes.ReadInstance<AsciiStringValue>(reader, out data);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
