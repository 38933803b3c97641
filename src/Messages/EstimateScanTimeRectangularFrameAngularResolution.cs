/*
 * Carries the request and response for estimating scan time over a rectangular frame, both on Port
 * 14 with Descriptor 5. The request serializes two enum settings followed by the start and end
 * PairContainer values, and its Read must consume them in that same order. The response carries a
 * single QuadRecord estimate. Read on either type sets Kind to Loaded on success, or to Faulted
 * before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages;

/// <summary>
/// Estimates the scan time over a rectangular frame with an angular resolution.
/// </summary>
[Sequence]
internal class EstimateScanTimeRectangularFrameAngularResolutionRequest : ValueRecord<EstimateScanTimeRectangularFrameAngularResolutionRequest>
{
	private ScanResolutionKind frame;
	private LayerKind angularResolution;
	private PairContainer start;
	private PairContainer end;

	public const byte Code = 14;

	/// <summary>
	/// Gives every field a value, so Write can run on a fresh instance with no property set first.
	/// The enums take their zero value.
	/// </summary>
	public EstimateScanTimeRectangularFrameAngularResolutionRequest()
	{
		frame = default(ScanResolutionKind);
		angularResolution = default(LayerKind);
		start = new PairContainer();
		end = new PairContainer();
	}

	/// <summary>
	/// Stores the arguments as given. Start and end are serialized by calling their own Write, so
	/// they must not be null when Write runs.
	/// </summary>
	public EstimateScanTimeRectangularFrameAngularResolutionRequest(ScanResolutionKind frame, LayerKind angularResolution, PairContainer start, PairContainer end)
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

	public override string Label => "EstimateScanTimeRectangularFrameAngularResolution";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)5;

	/// <summary>
	/// The field order here is the wire layout: frame, angularResolution, start, end. Read mirrors
	/// it, so reordering one method without the other shifts every later field.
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
			frame = (ScanResolutionKind)SerializableObject.ReadEnum<ScanResolutionKind>(reader);
			angularResolution = (LayerKind)SerializableObject.ReadEnum<LayerKind>(reader);
			// ReadInstance assigns through out, so start and end are replaced by what it produces
			// rather than filled in place.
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
/// Response carrying the scan time estimate.
/// </summary>
[Mapping]
internal class EstimateScanTimeRectangularFrameAngularResolutionResponse : ReadableValue<EstimateScanTimeRectangularFrameAngularResolutionResponse>
{
	private QuadRecord estimate;

	public const byte Code = 14;

	/// <summary>
	/// Starts with a new QuadRecord so Write works before either Read or the setter has run.
	/// </summary>
	public EstimateScanTimeRectangularFrameAngularResolutionResponse()
	{
		estimate = new QuadRecord();
	}

	public EstimateScanTimeRectangularFrameAngularResolutionResponse(QuadRecord estimate)
	{
		this.estimate = estimate;
	}

	public QuadRecord Estimate
	{
		get { return estimate; }
		set { estimate = value; }
	}

	[DefaultValue(false)]
	public override bool IsDefault => false;

	public override byte Port => Code;

	public override string Label => "EstimateScanTimeRectangularFrameAngularResolution";

	public override byte Level => 14;

	public override UInt16Value Descriptor => (UInt16Value)5;

	public override void Write(BinaryWriter writer)
	{
		estimate.Write(writer);
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			TypeCodes.ReadInstance<QuadRecord>(reader, out estimate);
			Kind = PacketKind.Loaded;
		}
		catch (Exception)
		{
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
