/*
 * Defines binary message types. Each one pairs a fixed identity with a payload: a one-byte code
 * returned by Port, a Label string, Level 27 and a Descriptor. Write serializes the payload fields
 * to a BinaryWriter in declaration order, and Read restores them from a BinaryReader in that same
 * order, so the two methods must stay in step for a round trip to work. Read records its outcome
 * in the inherited Kind: Loaded once every field has been read, or Faulted if any step throws,
 * after which the exception is rethrown. For codes 22 to 25, one Sequence class deriving from
 * ValueRecord and one Mapping class deriving from ReadableValue share the same code, label and
 * descriptor but carry different payloads.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;

namespace Messages
{
	/// <summary>
	/// Carries code 21, which no other class here uses. Its payload on the wire is the capture
	/// settings string, the area enum, the output record and then the focus record.
	/// </summary>
	[Mapping]
	internal class CaptureImageAutoMessage : ReadableValue<CaptureImageAutoMessage>
	{
		private AsciiStringValue mCaptureSettings;

		private FileArea mArea;

		private DocumentRecord mOutputSettings;

		private SessionState mFocusSettings;

		public const byte CodeValue = 21;

		/// <summary>
		/// Fixed at false whatever the field contents are, matching the value declared in the
		/// attribute.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "CaptureImageAuto2";

		public override byte Level => 27;

		/// <summary>
		/// Descriptor is 10 for the capture and video messages (codes 21 to 23) and 0 for the
		/// rotation-center messages (codes 24 to 26).
		/// </summary>
		public override UInt16Value Descriptor => (UInt16Value)10;

		/// <summary>
		/// Area starts at FileArea.None and the other three fields start as fresh instances, so
		/// Write can run on a newly built message before any setter is called.
		/// </summary>
		public CaptureImageAutoMessage()
		{
			this.mCaptureSettings = new AsciiStringValue();
			this.mArea = FileArea.None;
			this.mOutputSettings = new DocumentRecord();
			this.mFocusSettings = new SessionState();
		}

		/// <summary>
		/// Stores the arguments as given, with no null check. If any argument is null, Write fails
		/// when it reaches that field and calls Write on it.
		/// </summary>
		public CaptureImageAutoMessage(AsciiStringValue captureSettings, FileArea area, DocumentRecord outputSettings, SessionState focusSettings)
		{
			this.mCaptureSettings = captureSettings;
			this.mArea = area;
			this.mOutputSettings = outputSettings;
			this.mFocusSettings = focusSettings;
		}

		public AsciiStringValue CaptureSettings
		{
			get
			{
				return this.mCaptureSettings;
			}
			set
			{
				this.mCaptureSettings = value;
			}
		}

		public FileArea Area
		{
			get
			{
				return this.mArea;
			}
			set
			{
				this.mArea = value;
			}
		}

		public DocumentRecord OutputSettings
		{
			get
			{
				return this.mOutputSettings;
			}
			set
			{
				this.mOutputSettings = value;
			}
		}

		public SessionState FocusSettings
		{
			get
			{
				return this.mFocusSettings;
			}
			set
			{
				this.mFocusSettings = value;
			}
		}

		/// <summary>
		/// Emits the four fields in wire order: string, enum, output record, focus record. The
		/// catch only rethrows, so a stream error reaches the caller unchanged, and bytes for the
		/// earlier fields may already be in the stream.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				this.mCaptureSettings.Write(xnpStreamWriteObj);
				SerializableObject.WriteEnum<FileArea>(this.mArea, xnpStreamWriteObj);
				this.mOutputSettings.Write(xnpStreamWriteObj);
				this.mFocusSettings.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the fields back in exactly the order Write emitted them. Each ReadInstance call
		/// assigns straight into a field through out, so a failure part-way leaves the earlier
		/// fields already holding newly read values.
		/// </summary>
		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				TypeCodes.ReadInstance<AsciiStringValue>(xnpStreamReadObj, out this.mCaptureSettings);
				// ReadEnum's result is cast back to FileArea before it is stored.
				this.mArea = (FileArea)SerializableObject.ReadEnum<FileArea>(xnpStreamReadObj);
				TypeCodes.ReadInstance<DocumentRecord>(xnpStreamReadObj, out this.mOutputSettings);
				TypeCodes.ReadInstance<SessionState>(xnpStreamReadObj, out this.mFocusSettings);
				// Loaded is set only after the last field succeeds, so Kind being Loaded shows
				// that the whole payload was consumed.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Marks the instance as Faulted before rethrowing, so a caller that catches the
				// exception can still tell that this message holds a partial read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
	/// <summary>
	/// Uses code 22 and label CaptureImageManual2, shared with CaptureImageManualFileMessage, but
	/// carries five fields: camera enum, region record, zoom, shutter value and angle triple.
	/// </summary>
	[Sequence]
	internal class CaptureImageManualMessage2 : ValueRecord<CaptureImageManualMessage2>
	{
		private TransferMode mCameraSelection;

		private DataPairRecord mRegionOfInterest;

		private SingleValue mZoomLevel;

		private UInt32Value mShutterSettings;

		private AngleTriple mImageOptions;

		public const byte CodeValue = 22;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "CaptureImageManual2";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)10;

		/// <summary>
		/// With no arguments, camera is TransferMode.Idle, zoom is 1.0 and shutter is 100, so Write
		/// sends exactly those numbers unless the properties are changed first. The region and
		/// angle fields start as fresh instances.
		/// </summary>
		public CaptureImageManualMessage2()
		{
			this.mCameraSelection = TransferMode.Idle;
			this.mRegionOfInterest = new DataPairRecord();
			this.mZoomLevel = new SingleValue(1f);
			this.mShutterSettings = new UInt32Value(100u);
			this.mImageOptions = new AngleTriple();
		}

		/// <summary>
		/// Arguments are stored as given. A null value object here makes Write fail at that field.
		/// </summary>
		public CaptureImageManualMessage2(TransferMode cameraSelection, DataPairRecord regionOfInterest, SingleValue zoomLevel, UInt32Value shutterSettings, AngleTriple imageOptions)
		{
			this.mCameraSelection = cameraSelection;
			this.mRegionOfInterest = regionOfInterest;
			this.mZoomLevel = zoomLevel;
			this.mShutterSettings = shutterSettings;
			this.mImageOptions = imageOptions;
		}

		public TransferMode CameraSelection
		{
			get
			{
				return this.mCameraSelection;
			}
			set
			{
				this.mCameraSelection = value;
			}
		}

		public DataPairRecord RegionOfInterest
		{
			get
			{
				return this.mRegionOfInterest;
			}
			set
			{
				this.mRegionOfInterest = value;
			}
		}

		public SingleValue ZoomLevel
		{
			get
			{
				return this.mZoomLevel;
			}
			set
			{
				this.mZoomLevel = value;
			}
		}

		public UInt32Value ShutterSettings
		{
			get
			{
				return this.mShutterSettings;
			}
			set
			{
				this.mShutterSettings = value;
			}
		}

		public AngleTriple ImageOptions
		{
			get
			{
				return this.mImageOptions;
			}
			set
			{
				this.mImageOptions = value;
			}
		}

		/// <summary>
		/// Wire order is the enum first and then the four value objects. Read must consume them in
		/// this same sequence.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(this.mCameraSelection, xnpStreamWriteObj);
				this.mRegionOfInterest.Write(xnpStreamWriteObj);
				this.mZoomLevel.Write(xnpStreamWriteObj);
				this.mShutterSettings.Write(xnpStreamWriteObj);
				this.mImageOptions.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				// The enum comes first because Write put it first. Swapping any two reads here
				// would shift the bytes and misread every field that follows.
				this.mCameraSelection = (TransferMode)SerializableObject.ReadEnum<TransferMode>(xnpStreamReadObj);
				TypeCodes.ReadInstance<DataPairRecord>(xnpStreamReadObj, out this.mRegionOfInterest);
				TypeCodes.ReadInstance<SingleValue>(xnpStreamReadObj, out this.mZoomLevel);
				TypeCodes.ReadInstance<UInt32Value>(xnpStreamReadObj, out this.mShutterSettings);
				TypeCodes.ReadInstance<AngleTriple>(xnpStreamReadObj, out this.mImageOptions);
				// Reached only after all five reads succeed.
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
	/// Shares code 22, label and descriptor with CaptureImageManualMessage2. Its payload matches
	/// CaptureImageAutoMessage without the trailing focus record: string, area enum, output record.
	/// </summary>
	[Mapping]
	internal class CaptureImageManualFileMessage : ReadableValue<CaptureImageManualFileMessage>
	{
		private AsciiStringValue mCaptureSettings;

		private FileArea mArea;

		private DocumentRecord mOutputSettings;

		public const byte CodeValue = 22;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "CaptureImageManual2";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)10;

		/// <summary>
		/// Same defaults as CaptureImageAutoMessage for the three fields the two classes share.
		/// </summary>
		public CaptureImageManualFileMessage()
		{
			this.mCaptureSettings = new AsciiStringValue();
			this.mArea = FileArea.None;
			this.mOutputSettings = new DocumentRecord();
		}

		public CaptureImageManualFileMessage(AsciiStringValue captureSettings, FileArea area, DocumentRecord outputSettings)
		{
			this.mCaptureSettings = captureSettings;
			this.mArea = area;
			this.mOutputSettings = outputSettings;
		}

		public AsciiStringValue CaptureSettings
		{
			get
			{
				return this.mCaptureSettings;
			}
			set
			{
				this.mCaptureSettings = value;
			}
		}

		public FileArea Area
		{
			get
			{
				return this.mArea;
			}
			set
			{
				this.mArea = value;
			}
		}

		public DocumentRecord OutputSettings
		{
			get
			{
				return this.mOutputSettings;
			}
			set
			{
				this.mOutputSettings = value;
			}
		}

		/// <summary>
		/// Writes three fields in the same order as the first three of CaptureImageAutoMessage. The
		/// bytes differ only by the missing focus record.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				this.mCaptureSettings.Write(xnpStreamWriteObj);
				SerializableObject.WriteEnum<FileArea>(this.mArea, xnpStreamWriteObj);
				this.mOutputSettings.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Mirrors Write field by field, then sets Loaded. A throw from any read sets Faulted and
		/// propagates.
		/// </summary>
		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				TypeCodes.ReadInstance<AsciiStringValue>(xnpStreamReadObj, out this.mCaptureSettings);
				this.mArea = (FileArea)SerializableObject.ReadEnum<FileArea>(xnpStreamReadObj);
				TypeCodes.ReadInstance<DocumentRecord>(xnpStreamReadObj, out this.mOutputSettings);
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
	/// Code 23 payload: a camera enum followed by a shutter value.
	/// </summary>
	[Sequence]
	internal class StartVideoMessage2 : ValueRecord<StartVideoMessage2>
	{
		private TransferMode mCamera;

		private UInt32Value mShutterSettings;

		public const byte CodeValue = 23;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "StartVideo2";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)10;

		/// <summary>
		/// Unlike CaptureImageManualMessage2, the default shutter here is a parameterless
		/// UInt32Value rather than 100, and the camera starts at TransferMode.Idle.
		/// </summary>
		public StartVideoMessage2()
		{
			this.mCamera = TransferMode.Idle;
			this.mShutterSettings = new UInt32Value();
		}

		public StartVideoMessage2(TransferMode camera, UInt32Value shutterSettings)
		{
			this.mCamera = camera;
			this.mShutterSettings = shutterSettings;
		}

		public TransferMode Camera
		{
			get
			{
				return this.mCamera;
			}
			set
			{
				this.mCamera = value;
			}
		}

		public UInt32Value ShutterSettings
		{
			get
			{
				return this.mShutterSettings;
			}
			set
			{
				this.mShutterSettings = value;
			}
		}

		/// <summary>
		/// The enum comes first and the shutter value second. Read depends on this order.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(this.mCamera, xnpStreamWriteObj);
				this.mShutterSettings.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				// Reads the camera enum before the shutter value, matching Write.
				this.mCamera = (TransferMode)SerializableObject.ReadEnum<TransferMode>(xnpStreamReadObj);
				TypeCodes.ReadInstance<UInt32Value>(xnpStreamReadObj, out this.mShutterSettings);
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
	/// Shares code 23 and label StartVideo2 with StartVideoMessage2, but carries a blob followed by
	/// an output record instead of an enum and a shutter value.
	/// </summary>
	[Mapping]
	internal class StartVideoWithSettingsMessage : ReadableValue<StartVideoWithSettingsMessage>
	{
		private BlobValue mVideoOptions;

		private DocumentRecord mOutputSettings;

		public const byte CodeValue = 23;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "StartVideo2";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)10;

		/// <summary>
		/// Both fields start as fresh instances, so a default message can be written at once.
		/// </summary>
		public StartVideoWithSettingsMessage()
		{
			this.mVideoOptions = new BlobValue();
			this.mOutputSettings = new DocumentRecord();
		}

		public StartVideoWithSettingsMessage(BlobValue videoOptions, DocumentRecord outputSettings)
		{
			this.mVideoOptions = videoOptions;
			this.mOutputSettings = outputSettings;
		}

		public BlobValue VideoOptions
		{
			get
			{
				return this.mVideoOptions;
			}
			set
			{
				this.mVideoOptions = value;
			}
		}

		public DocumentRecord OutputSettings
		{
			get
			{
				return this.mOutputSettings;
			}
			set
			{
				this.mOutputSettings = value;
			}
		}

		/// <summary>
		/// The blob is written before the output record, and Read consumes them in that order.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				this.mVideoOptions.Write(xnpStreamWriteObj);
				this.mOutputSettings.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				// The blob must be read first. Its bytes come before the output record in the
				// stream.
				TypeCodes.ReadInstance<BlobValue>(xnpStreamReadObj, out this.mVideoOptions);
				TypeCodes.ReadInstance<DocumentRecord>(xnpStreamReadObj, out this.mOutputSettings);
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
	/// Code 24 with descriptor 0. The payload is two PairRecord2 values, correction first and
	/// baseline second. CalculateRotationCenterCorrectionMessage has the same layout and differs
	/// only in code and label.
	/// </summary>
	[Sequence]
	internal class UpdateRotationCenterCorrectionMessage : ValueRecord<UpdateRotationCenterCorrectionMessage>
	{
		private PairRecord2 mCorrectionValues;

		private PairRecord2 mBaselineCorrection;

		public const byte CodeValue = 24;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "UpdateUserCorrectionOfPlummetRotationCenterVga";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Both pairs start as fresh instances.
		/// </summary>
		public UpdateRotationCenterCorrectionMessage()
		{
			this.mCorrectionValues = new PairRecord2();
			this.mBaselineCorrection = new PairRecord2();
		}

		public UpdateRotationCenterCorrectionMessage(PairRecord2 correctionValues, PairRecord2 baselineCorrection)
		{
			this.mCorrectionValues = correctionValues;
			this.mBaselineCorrection = baselineCorrection;
		}

		public PairRecord2 CorrectionValues
		{
			get
			{
				return this.mCorrectionValues;
			}
			set
			{
				this.mCorrectionValues = value;
			}
		}

		public PairRecord2 BaselineCorrection
		{
			get
			{
				return this.mBaselineCorrection;
			}
			set
			{
				this.mBaselineCorrection = value;
			}
		}

		/// <summary>
		/// Correction is written before baseline. Swapping the two lines would make a reader load
		/// each value into the other's field, because both have the same type and nothing in the
		/// stream tells them apart.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				this.mCorrectionValues.Write(xnpStreamWriteObj);
				this.mBaselineCorrection.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				// The order must match Write. Both reads use the same type, so a swap would still
				// succeed while silently exchanging the values.
				TypeCodes.ReadInstance<PairRecord2>(xnpStreamReadObj, out this.mCorrectionValues);
				TypeCodes.ReadInstance<PairRecord2>(xnpStreamReadObj, out this.mBaselineCorrection);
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
	/// Code 24 counterpart with no payload fields. Only its code and metadata identify it.
	/// </summary>
	[Mapping]
	internal class UpdateRotationCenterCorrectionEmptyMessage : ReadableValue<UpdateRotationCenterCorrectionEmptyMessage>
	{
		public const byte CodeValue = 24;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "UpdateUserCorrectionOfPlummetRotationCenterVga";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public UpdateRotationCenterCorrectionEmptyMessage()
		{
		}

		/// <summary>
		/// Writes nothing, so this message contributes zero payload bytes.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
		}

		/// <summary>
		/// Consumes no bytes and marks the message Loaded. The try block holds only that
		/// assignment, so the Faulted path is reached only if setting Kind itself throws.
		/// </summary>
		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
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
	/// Code 25 Sequence class with an empty payload. Its Mapping counterpart,
	/// GetRotationCenterCorrectionMessage, carries two Int16Value fields.
	/// </summary>
	[Sequence]
	internal class GetRotationCenterCorrectionEmptyMessage : ValueRecord<GetRotationCenterCorrectionEmptyMessage>
	{
		public const byte CodeValue = 25;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "GetUserCorrectionOfPlummetRotationCenterVga";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetRotationCenterCorrectionEmptyMessage()
		{
		}

		/// <summary>
		/// Emits no bytes. The message is conveyed entirely by its code and metadata.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
		}

		/// <summary>
		/// Reads nothing from the stream and sets Loaded at once.
		/// </summary>
		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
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
	/// Code 25 payload of two Int16Value fields, rotation-center data then baseline data. This is
	/// narrower than the two PairRecord2 values carried by codes 24 and 26.
	/// </summary>
	[Mapping]
	internal class GetRotationCenterCorrectionMessage : ReadableValue<GetRotationCenterCorrectionMessage>
	{
		private Int16Value mRotationCenterData;

		private Int16Value mBaselineData;

		public const byte CodeValue = 25;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "GetUserCorrectionOfPlummetRotationCenterVga";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Both values start as parameterless Int16Value instances.
		/// </summary>
		public GetRotationCenterCorrectionMessage()
		{
			this.mRotationCenterData = new Int16Value();
			this.mBaselineData = new Int16Value();
		}

		public GetRotationCenterCorrectionMessage(Int16Value rotationCenterData, Int16Value baselineData)
		{
			this.mRotationCenterData = rotationCenterData;
			this.mBaselineData = baselineData;
		}

		public Int16Value RotationCenterData
		{
			get
			{
				return this.mRotationCenterData;
			}
			set
			{
				this.mRotationCenterData = value;
			}
		}

		public Int16Value BaselineData
		{
			get
			{
				return this.mBaselineData;
			}
			set
			{
				this.mBaselineData = value;
			}
		}

		/// <summary>
		/// Rotation-center data is written before baseline data. Read expects that order.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				this.mRotationCenterData.Write(xnpStreamWriteObj);
				this.mBaselineData.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				// Both fields share a type, so keeping the order identical to Write is the only
				// thing that keeps each value in its intended field.
				TypeCodes.ReadInstance<Int16Value>(xnpStreamReadObj, out this.mRotationCenterData);
				TypeCodes.ReadInstance<Int16Value>(xnpStreamReadObj, out this.mBaselineData);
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
	/// Code 26 with the same two-PairRecord2 payload and field order as
	/// UpdateRotationCenterCorrectionMessage. Only the code and label tell the two apart.
	/// </summary>
	[Sequence]
	internal class CalculateRotationCenterCorrectionMessage : ValueRecord<CalculateRotationCenterCorrectionMessage>
	{
		private PairRecord2 mCorrectionValues;

		private PairRecord2 mBaselineCorrection;

		public const byte CodeValue = 26;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CodeValue;

		public override string Label => "CalculateUserCorrectionOfPlummetRotationCenterVga";

		public override byte Level => 27;

		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Both pairs start as fresh instances, matching the code 24 message.
		/// </summary>
		public CalculateRotationCenterCorrectionMessage()
		{
			this.mCorrectionValues = new PairRecord2();
			this.mBaselineCorrection = new PairRecord2();
		}

		public CalculateRotationCenterCorrectionMessage(PairRecord2 correctionValues, PairRecord2 baselineCorrection)
		{
			this.mCorrectionValues = correctionValues;
			this.mBaselineCorrection = baselineCorrection;
		}

		public PairRecord2 CorrectionValues
		{
			get
			{
				return this.mCorrectionValues;
			}
			set
			{
				this.mCorrectionValues = value;
			}
		}

		public PairRecord2 BaselineCorrection
		{
			get
			{
				return this.mBaselineCorrection;
			}
			set
			{
				this.mBaselineCorrection = value;
			}
		}

		/// <summary>
		/// Correction is written first and baseline second, the same order used for code 24.
		/// </summary>
		public override void Write(BinaryWriter xnpStreamWriteObj)
		{
			try
			{
				this.mCorrectionValues.Write(xnpStreamWriteObj);
				this.mBaselineCorrection.Write(xnpStreamWriteObj);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads correction then baseline. A throw from either read sets Faulted and rethrows, and
		/// Loaded is set only after both reads succeed.
		/// </summary>
		public override void Read(BinaryReader xnpStreamReadObj, int xnpPacketSize)
		{
			try
			{
				TypeCodes.ReadInstance<PairRecord2>(xnpStreamReadObj, out this.mCorrectionValues);
				TypeCodes.ReadInstance<PairRecord2>(xnpStreamReadObj, out this.mBaselineCorrection);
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
