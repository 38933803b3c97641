/*
 * Defines the binary messages of a panorama exchange: an update message and a complete message,
 * then request classes marked Sequence paired with reply classes marked Mapping that share their
 * id and label. Each class keeps its fields and exposes them as properties. It reports its
 * ProtocolMessageId as Port, a fixed Label and Level 49, and, apart from the two Element messages,
 * a Descriptor of 0. Write emits the fields in a fixed order and Read consumes them in that same
 * order. Read then sets Kind to Loaded, or to Faulted before rethrowing. Ids repeat across classes
 * (1 is used three times), so Port alone does not tell them apart.
 */
namespace Messages
{
	using Brimeto.Core.FileTransfer;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Update message carrying frame info, a file area, update data and a region; the declaration
	/// order of its fields is the order Write and Read use on the stream.
	/// </summary>
	[Element]
	internal class PanoramaUpdateMessage : ValueKindTwo<PanoramaUpdateMessage>
	{
		private AsciiStringValue mFrameInfo;
		private FileArea mArea;
		private DocumentRecord mUpdateData;
		private ConfigRecord2 mRegion;

		public const byte ProtocolMessageId = 1;

		/// <summary>
		/// Builds empty values for every field so Write can run on a freshly made instance; Area
		/// starts as FileArea.None.
		/// </summary>
		public PanoramaUpdateMessage()
		{
			mFrameInfo = new AsciiStringValue();
			mArea = FileArea.None;
			mUpdateData = new DocumentRecord();
			mRegion = new ConfigRecord2();
		}

		/// <summary>
		/// Stores the given values as they are, without checks; the parameter names mirror the
		/// field names, so the assignments need the this. prefix.
		/// </summary>
		public PanoramaUpdateMessage(
			AsciiStringValue mFrameInfo,
			FileArea mArea,
			DocumentRecord mUpdateData,
			ConfigRecord2 mRegion)
		{
			this.mFrameInfo = mFrameInfo;
			this.mArea = mArea;
			this.mUpdateData = mUpdateData;
			this.mRegion = mRegion;
		}

		public AsciiStringValue FrameInfo
		{
			get
			{
				return mFrameInfo;
			}
			set
			{
				mFrameInfo = value;
			}
		}

		public FileArea Area
		{
			get
			{
				return mArea;
			}
			set
			{
				mArea = value;
			}
		}

		public DocumentRecord UpdateData
		{
			get
			{
				return mUpdateData;
			}
			set
			{
				mUpdateData = value;
			}
		}

		public ConfigRecord2 Region
		{
			get
			{
				return mRegion;
			}
			set
			{
				mRegion = value;
			}
		}

		/// <summary>
		/// Returns the constant 1, the same value StartPanoramaRectangularFrameRequest and
		/// StartPanoramaRectangularFrameArea report.
		/// </summary>
		public override byte Port
		{
			get
			{
				return ProtocolMessageId;
			}
		}

		/// <summary>
		/// IsDefault is fixed at false, and the DefaultValue attribute records that same false for
		/// component-model tooling.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}
		public override string Label
		{
			get
			{
				return "PanoramaUpdate";
			}
		}

		/// <summary>
		/// Level 49 is returned by every message class in this file.
		/// </summary>
		public override byte Level
		{
			get
			{
				return 49;
			}
		}

		/// <summary>
		/// Stream order is frame info, area, update data, region; the enum goes through
		/// SerializableObject.WriteObject while the other fields write themselves.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.mFrameInfo.Write(writer);
				SerializableObject.WriteObject<FileArea>(mArea, writer);
				this.mUpdateData.Write(writer);
				this.mRegion.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the fields in exactly the order Write produced them. The dataSize argument is
		/// accepted but the field readers decide how many bytes they consume.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.mFrameInfo);
				this.mArea = (FileArea)SerializableObject.ReadObject<FileArea>(reader);
				TypeCodes.ReadInto<DocumentRecord>(reader, out this.mUpdateData);
				TypeCodes.ReadInto<ConfigRecord2>(reader, out this.mRegion);
				// Loaded is set only after all four fields were read, so it means every field has
				// been replaced from the stream.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Fields read before the failure keep their new values; Faulted marks the object
				// before the original exception continues to the caller.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Completion message whose only payload is a 32-bit status value, sent under id 2.
	/// </summary>
	[Element]
	internal class PanoramaCompleteMessage : ValueKindTwo<PanoramaCompleteMessage>
	{
		private UInt32Value mStatus;

		public const byte ProtocolMessageId = 2;

		public PanoramaCompleteMessage()
		{
			mStatus = new UInt32Value();
		}

		public PanoramaCompleteMessage(UInt32Value mStatus)
		{
			this.mStatus = mStatus;
		}

		public UInt32Value Status
		{
			get
			{
				return mStatus;
			}
			set
			{
				mStatus = value;
			}
		}

		public override byte Port
		{
			get
			{
				return ProtocolMessageId;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}
		public override string Label
		{
			get
			{
				return "PanoramaComplete";
			}
		}

		public override byte Level
		{
			get
			{
				return 49;
			}
		}

		/// <summary>
		/// The payload is just the status value, so its length is whatever UInt32Value.Write emits.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.mStatus.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the single status field, then follows the same Loaded or Faulted rule as the other
		/// messages.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				TypeCodes.ReadInto<UInt32Value>(reader, out this.mStatus);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Request to start a panorama over a rectangle given by two corner points, with a frame kind,
	/// a size byte and a mode; its reply is StartPanoramaRectangularFrameArea, which shares id 1
	/// and the same label.
	/// </summary>
	[Sequence]
	internal class StartPanoramaRectangularFrameRequest : ValueRecord<StartPanoramaRectangularFrameRequest>
	{
		private ModeFlags mFrameKind;
		private PairContainer mTopLeft;
		private PairContainer mBottomRight;
		private ByteValue mSize;
		private ToggleState2 mMode;

		public const byte ProtocolMessageId = 1;

		public StartPanoramaRectangularFrameRequest()
		{
			mFrameKind = default(ModeFlags);
			mTopLeft = new PairContainer();
			mBottomRight = new PairContainer();
			mSize = new ByteValue();
			// A new request starts with Mode Off and an empty size and corners.
			mMode = ToggleState2.Off;
		}

		public StartPanoramaRectangularFrameRequest(ModeFlags mFrameKind, PairContainer mTopLeft, PairContainer mBottomRight, ByteValue mSize, ToggleState2 mMode)
		{
			this.mFrameKind = mFrameKind;
			this.mTopLeft = mTopLeft;
			this.mBottomRight = mBottomRight;
			this.mSize = mSize;
			this.mMode = mMode;
		}

		public ModeFlags FrameKind
		{
			get
			{
				return mFrameKind;
			}
			set
			{
				mFrameKind = value;
			}
		}

		public PairContainer TopLeft
		{
			get
			{
				return mTopLeft;
			}
			set
			{
				mTopLeft = value;
			}
		}

		public PairContainer BottomRight
		{
			get
			{
				return mBottomRight;
			}
			set
			{
				mBottomRight = value;
			}
		}

		public ByteValue Size
		{
			get
			{
				return mSize;
			}
			set
			{
				mSize = value;
			}
		}

		public ToggleState2 Mode
		{
			get
			{
				return mMode;
			}
			set
			{
				mMode = value;
			}
		}

		public override byte Port
		{
			get
			{
				return ProtocolMessageId;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}
		public override string Label
		{
			get
			{
				return "StartPanoramaRectangularFrame";
			}
		}

		public override byte Level
		{
			get
			{
				return 49;
			}
		}

		/// <summary>
		/// Descriptor is 0 for every Sequence and Mapping class in this file; the two Element
		/// messages do not override it.
		/// </summary>
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		/// <summary>
		/// Stream order is frame kind, top-left, bottom-right, size, mode; both enums are wrapped
		/// by SerializableObject.WriteObject.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<ModeFlags>(mFrameKind, writer);
				this.mTopLeft.Write(writer);
				this.mBottomRight.Write(writer);
				this.mSize.Write(writer);
				SerializableObject.WriteObject<ToggleState2>(mMode, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Mirrors Write field by field; swapping any two lines here would misread every field that
		/// follows.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				this.mFrameKind = (ModeFlags)SerializableObject.ReadObject<ModeFlags>(reader);
				TypeCodes.ReadInto<PairContainer>(reader, out this.mTopLeft);
				TypeCodes.ReadInto<PairContainer>(reader, out this.mBottomRight);
				TypeCodes.ReadInto<ByteValue>(reader, out this.mSize);
				this.mMode = (ToggleState2)SerializableObject.ReadObject<ToggleState2>(reader);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Reply to the rectangular start request, holding the same frame info and area pair that opens
	/// PanoramaUpdateMessage, in the same order.
	/// </summary>
	[Mapping]
	internal class StartPanoramaRectangularFrameArea : ReadableValue<StartPanoramaRectangularFrameArea>
	{
		private AsciiStringValue mFrameInfo;
		private FileArea mArea;

		public const byte ProtocolMessageId = 1;

		public StartPanoramaRectangularFrameArea()
		{
			this.mFrameInfo = new AsciiStringValue();
			this.mArea = FileArea.None;
		}

		public StartPanoramaRectangularFrameArea(AsciiStringValue mFrameInfo, FileArea mArea)
		{
			this.mFrameInfo = mFrameInfo;
			this.mArea = mArea;
		}

		public AsciiStringValue FrameInfo
		{
			get => this.mFrameInfo;
			set => this.mFrameInfo = value;
		}

		public FileArea Area
		{
			get => this.mArea;
			set => this.mArea = value;
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => ProtocolMessageId;

		public override string Label => "StartPanoramaRectangularFrame";

		public override byte Level => 49;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Writes frame info first and then the area, matching the first two fields of
		/// PanoramaUpdateMessage.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.mFrameInfo.Write(writer);
				SerializableObject.WriteObject<FileArea>(mArea, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads frame info and area in Write's order and then marks the object Loaded.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.mFrameInfo);
				this.mArea = (FileArea)SerializableObject.ReadObject<FileArea>(reader);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Polygonal variant of the start request: an ordered list of points replaces the two corners,
	/// and it is sent under id 2.
	/// </summary>
	[Sequence]
	internal class StartPanoramaPolygonalFrameRequest : ValueRecord<StartPanoramaPolygonalFrameRequest>
	{
		private ModeFlags mFrameKind;
		private ItemList<PairContainer> mPoints;
		private ByteValue mSize;
		private ToggleState2 mMode;

		public const byte ProtocolMessageId = 2;

		public StartPanoramaPolygonalFrameRequest()
		{
			mFrameKind = default(ModeFlags);
			// Starts with an empty list, so a default request writes a polygon with no points.
			mPoints = new ItemList<PairContainer>();
			mSize = new ByteValue();
			mMode = ToggleState2.Off;
		}

		public StartPanoramaPolygonalFrameRequest(
			ModeFlags mFrameKind,
			ItemList<PairContainer> mPoints,
			ByteValue mSize,
			ToggleState2 mMode)
		{
			this.mFrameKind = mFrameKind;
			this.mPoints = mPoints;
			this.mSize = mSize;
			this.mMode = mMode;
		}

		public ModeFlags FrameKind
		{
			get
			{
				return mFrameKind;
			}
			set
			{
				mFrameKind = value;
			}
		}

		/// <summary>
		/// Exposes the points as an array through explicit conversions on ItemList; the setter
		/// replaces the whole list rather than editing it.
		/// </summary>
		public PairContainer[] Points
		{
			get
			{
				return (PairContainer[])mPoints;
			}
			set
			{
				mPoints = (ItemList<PairContainer>)value;
			}
		}

		public ByteValue Size
		{
			get
			{
				return mSize;
			}
			set
			{
				mSize = value;
			}
		}

		public ToggleState2 Mode
		{
			get
			{
				return mMode;
			}
			set
			{
				mMode = value;
			}
		}

		public override byte Port
		{
			get
			{
				return ProtocolMessageId;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}
		public override string Label
		{
			get
			{
				return "StartPanoramaPolygonalFrame";
			}
		}

		public override byte Level
		{
			get
			{
				return 49;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		/// <summary>
		/// The point list writes itself, so its element count and layout come from ItemList; frame
		/// kind comes before it and size and mode after it.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<ModeFlags>(mFrameKind, writer);
				this.mPoints.Write(writer);
				this.mSize.Write(writer);
				SerializableObject.WriteObject<ToggleState2>(mMode, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the point list back as one ItemList value in the same position Write put it.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				this.mFrameKind = (ModeFlags)SerializableObject.ReadObject<ModeFlags>(reader);
				TypeCodes.ReadInto<ItemList<PairContainer>>(reader, out this.mPoints);
				TypeCodes.ReadInto<ByteValue>(reader, out this.mSize);
				this.mMode = (ToggleState2)SerializableObject.ReadObject<ToggleState2>(reader);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Reply to the polygonal start request, with the same two-field layout as the rectangular
	/// reply but id 2.
	/// </summary>
	[Mapping]
	internal class StartPanoramaPolygonalFrameArea : ReadableValue<StartPanoramaPolygonalFrameArea>
	{
		private AsciiStringValue mFrameInfo;
		private FileArea mArea;

		public const byte ProtocolMessageId = 2;

		public StartPanoramaPolygonalFrameArea()
		{
			this.mFrameInfo = new AsciiStringValue();
			this.mArea = FileArea.None;
		}

		public StartPanoramaPolygonalFrameArea(AsciiStringValue mFrameInfo, FileArea mArea)
		{
			this.mFrameInfo = mFrameInfo;
			this.mArea = mArea;
		}

		public AsciiStringValue FrameInfo
		{
			get => this.mFrameInfo;
			set => this.mFrameInfo = value;
		}

		public FileArea Area
		{
			get => this.mArea;
			set => this.mArea = value;
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => ProtocolMessageId;

		public override string Label => "StartPanoramaPolygonalFrame";

		public override byte Level => 49;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.mFrameInfo.Write(writer);
				SerializableObject.WriteObject<FileArea>(mArea, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Same read sequence as the rectangular reply: frame info, area, then Loaded.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.mFrameInfo);
				this.mArea = (FileArea)SerializableObject.ReadObject<FileArea>(reader);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Stop request with no payload, sent under id 3.
	/// </summary>
	[Sequence]
	internal class StopPanoramaRequest : ValueRecord<StopPanoramaRequest>
	{
		public const byte ProtocolMessageId = 3;

		public StopPanoramaRequest()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => ProtocolMessageId;

		public override string Label => "StopPanorama";

		public override byte Level => 49;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Writes nothing, so the payload of this message is zero bytes.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
		}

		/// <summary>
		/// Consumes nothing from the reader; the only work is setting Kind to Loaded.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Reply to the stop request: it shares id 3 and the label and also has no payload.
	/// </summary>
	[Mapping]
	internal class StopPanoramaSignal : ReadableValue<StopPanoramaSignal>
	{
		public const byte ProtocolMessageId = 3;

		public StopPanoramaSignal()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => ProtocolMessageId;

		public override string Label => "StopPanorama";

		public override byte Level => 49;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public override void Write(System.IO.BinaryWriter writer)
		{
		}

		/// <summary>
		/// As with the request, reading only marks the object Loaded.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Estimate request with the same corners, frame kind and size as the rectangular start request
	/// but no mode field, sent under id 4.
	/// </summary>
	[Sequence]
	internal class EstimatePanoramaRectangularFrameRequest : ValueRecord<EstimatePanoramaRectangularFrameRequest>
	{
		private ModeFlags mFrameKind;
		private PairContainer mTopLeft;
		private PairContainer mBottomRight;
		private ByteValue mSize;

		public const byte ProtocolMessageId = 4;

		public EstimatePanoramaRectangularFrameRequest()
		{
			mFrameKind = default(ModeFlags);
			mTopLeft = new PairContainer();
			mBottomRight = new PairContainer();
			mSize = new ByteValue();
		}

		public EstimatePanoramaRectangularFrameRequest(
			ModeFlags mFrameKind,
			PairContainer mTopLeft,
			PairContainer mBottomRight,
			ByteValue mSize)
		{
			this.mFrameKind = mFrameKind;
			this.mTopLeft = mTopLeft;
			this.mBottomRight = mBottomRight;
			this.mSize = mSize;
		}

		public ModeFlags FrameKind
		{
			get
			{
				return mFrameKind;
			}
			set
			{
				mFrameKind = value;
			}
		}

		public PairContainer TopLeft
		{
			get
			{
				return mTopLeft;
			}
			set
			{
				mTopLeft = value;
			}
		}

		public PairContainer BottomRight
		{
			get
			{
				return mBottomRight;
			}
			set
			{
				mBottomRight = value;
			}
		}

		public ByteValue Size
		{
			get
			{
				return mSize;
			}
			set
			{
				mSize = value;
			}
		}

		public override byte Port
		{
			get
			{
				return ProtocolMessageId;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}
		public override string Label
		{
			get
			{
				return "EstimatePanoramaRectangularFrame";
			}
		}

		public override byte Level
		{
			get
			{
				return 49;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		/// <summary>
		/// Four fields in the start request's order without the trailing mode, so its payload is
		/// one enum shorter than that request's.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<ModeFlags>(mFrameKind, writer);
				this.mTopLeft.Write(writer);
				this.mBottomRight.Write(writer);
				this.mSize.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the four fields in Write's order and then marks the object Loaded.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				this.mFrameKind = (ModeFlags)SerializableObject.ReadObject<ModeFlags>(reader);
				TypeCodes.ReadInto<PairContainer>(reader, out this.mTopLeft);
				TypeCodes.ReadInto<PairContainer>(reader, out this.mBottomRight);
				TypeCodes.ReadInto<ByteValue>(reader, out this.mSize);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	/// <summary>
	/// Reply to the estimate request; its only field is a region of the same type
	/// PanoramaUpdateMessage carries.
	/// </summary>
	[Mapping]
	internal class EstimatePanoramaRectangularFrameResponse : ReadableValue<EstimatePanoramaRectangularFrameResponse>
	{
		private ConfigRecord2 mRegion;

		public const byte ProtocolMessageId = 4;

		public EstimatePanoramaRectangularFrameResponse() => this.mRegion = new ConfigRecord2();

		public EstimatePanoramaRectangularFrameResponse(ConfigRecord2 mRegion) => this.mRegion = mRegion;

		public ConfigRecord2 Region
		{
			get => this.mRegion;
			set => this.mRegion = value;
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => ProtocolMessageId;

		public override string Label => "EstimatePanoramaRectangularFrame";

		public override byte Level => 49;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// The payload is just the region as ConfigRecord2 writes it.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				this.mRegion.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the single region field, then follows the same Loaded or Faulted rule as the other
		/// messages.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int dataSize)
		{
			try
			{
				TypeCodes.ReadInto<ConfigRecord2>(reader, out this.mRegion);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
