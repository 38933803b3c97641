/*
 * Defines the binary message bodies for camera calibration: telescope-to-instrument transforms,
 * calibration-measurement results, and requests and replies for measurement points and
 * region-of-interest size. Each class reports its identity through Port (its MessageCode), Label
 * and Level, and moves its fields through a BinaryWriter or BinaryReader. Write and Read handle
 * the fields in the same order, so the byte layout is simply that field sequence. Read sets Kind
 * to Loaded only after every field has been read, or to Faulted before it rethrows. MessageCode
 * values repeat across the four base types, so a code identifies a class only together with its
 * base type.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	/// <summary>
	/// Carries a single matrix. It uses MessageCode 1 under ValueKindOne, alongside
	/// TelescopeToInstrumentTransform, which uses code 2 with the same Level of 38.
	/// </summary>
	[Value]
	internal class TelescopeToInstrumentTransformObsolete : ValueKindOne<TelescopeToInstrumentTransformObsolete>
	{
		public const byte MessageCode = 1;
		private Layout _TransformationMatrix;
		/// <summary>
		/// Port returns the constant MessageCode, so the code written on the wire cannot differ
		/// from the declared one.
		/// </summary>
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		/// <summary>
		/// The DefaultValue attribute and the getter agree: instances never report themselves as
		/// default, whatever their field contents.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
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
				return "TelescopeToInstrumentTransform_Obsolete";
			}
		}
		public override byte Level
		{
			get
			{
				return 38;
			}
		}
		public Layout TransformationMatrix
		{
			get
			{
				return _TransformationMatrix;
			}
			set
			{
				_TransformationMatrix = value;
			}
		}
		/// <summary>
		/// The parameterless constructor allocates an empty Layout. That way Write can be called at
		/// once without hitting a null field.
		/// </summary>
		public TelescopeToInstrumentTransformObsolete()
		{
			_TransformationMatrix = new Layout();
		}
		/// <summary>
		/// Keeps the caller's Layout reference as given, with no copy or null check; a null
		/// argument makes Write throw NullReferenceException.
		/// </summary>
		public TelescopeToInstrumentTransformObsolete(Layout TransformationMatrix)
		{
			_TransformationMatrix = TransformationMatrix;
		}
		/// <summary>
		/// The body is exactly the matrix's own serialized bytes, with no header or length prefix
		/// added here; exceptions pass through to the caller unchanged.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				_TransformationMatrix.Write(TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// TypeCodes.ReadInstance fills the field through its out parameter. Kind becomes Loaded
		/// only if that call returns, and becomes Faulted before the exception is rethrown.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				TypeCodes.ReadInstance<Layout>(TmcStream, out _TransformationMatrix);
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
	/// Extends the single-matrix body to five fields: two Layout matrices around a FixRecord
	/// offset, a ChainRecord2 time and a ViewKind source.
	/// </summary>
	[Value]
	internal class TelescopeToInstrumentTransform : ValueKindOne<TelescopeToInstrumentTransform>
	{
		public const byte MessageCode = 2;
		private Layout _PriorToCorrectionMatrix;
		private FixRecord _CollimationOffset;
		private Layout _PostCorrectionMatrix;
		private ChainRecord2 _TransformationTime;
		/// <summary>
		/// Defaults to ViewKind.Unknown in the parameterless constructor; the other fields default
		/// to freshly constructed instances.
		/// </summary>
		private ViewKind _TransformationSource;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "TelescopeToInstrumentTransform";
			}
		}
		public override byte Level
		{
			get
			{
				return 38;
			}
		}
		public Layout PriorToCorrectionMatrix
		{
			get
			{
				return _PriorToCorrectionMatrix;
			}
			set
			{
				_PriorToCorrectionMatrix = value;
			}
		}
		public FixRecord CollimationOffset
		{
			get
			{
				return _CollimationOffset;
			}
			set
			{
				_CollimationOffset = value;
			}
		}
		public Layout PostCorrectionMatrix
		{
			get
			{
				return _PostCorrectionMatrix;
			}
			set
			{
				_PostCorrectionMatrix = value;
			}
		}
		public ChainRecord2 TransformationTime
		{
			get
			{
				return _TransformationTime;
			}
			set
			{
				_TransformationTime = value;
			}
		}
		public ViewKind TransformationSource
		{
			get
			{
				return _TransformationSource;
			}
			set
			{
				_TransformationSource = value;
			}
		}
		public TelescopeToInstrumentTransform()
		{
			_PriorToCorrectionMatrix = new Layout();
			_CollimationOffset = new FixRecord();
			_PostCorrectionMatrix = new Layout();
			_TransformationTime = new ChainRecord2();
			_TransformationSource = ViewKind.Unknown;
		}
		/// <summary>
		/// Stores all five references as passed, so the caller must supply non-null objects for
		/// Write to succeed.
		/// </summary>
		public TelescopeToInstrumentTransform(Layout PriorToCorrectionMatrix, FixRecord CollimationOffset, Layout PostCorrectionMatrix, ChainRecord2 TransformationTime, ViewKind TransformationSource)
		{
			_PriorToCorrectionMatrix = PriorToCorrectionMatrix;
			_CollimationOffset = CollimationOffset;
			_PostCorrectionMatrix = PostCorrectionMatrix;
			_TransformationTime = TransformationTime;
			_TransformationSource = TransformationSource;
		}
		/// <summary>
		/// The order is fixed and must match Read: prior matrix, offset, post matrix, time, then
		/// the enum. For example, swapping the two Layout writes would make Read assign each matrix
		/// to the other's field without any error.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				_PriorToCorrectionMatrix.Write(TmcStream);
				_CollimationOffset.Write(TmcStream);
				_PostCorrectionMatrix.Write(TmcStream);
				_TransformationTime.Write(TmcStream);
				// The enum is written through the shared SerializableObject helper rather than a
				// member Write call, because ViewKind is a value type and has no Write method.
				SerializableObject.WriteEnum<ViewKind>(_TransformationSource, TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Mirrors Write field for field. If any read throws, the fields read before it keep their
		/// new values while Kind is set to Faulted, so a faulted instance can hold a mix of old and
		/// new data.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				TypeCodes.ReadInstance<Layout>(TmcStream, out _PriorToCorrectionMatrix);
				TypeCodes.ReadInstance<FixRecord>(TmcStream, out _CollimationOffset);
				TypeCodes.ReadInstance<Layout>(TmcStream, out _PostCorrectionMatrix);
				TypeCodes.ReadInstance<ChainRecord2>(TmcStream, out _TransformationTime);
				// ReadEnum's result is cast back to ViewKind; the cast itself does not check that
				// the value is a defined member.
				_TransformationSource = (ViewKind)SerializableObject.ReadEnum<ViewKind>(TmcStream);

				// Set only after the last field is read, so Loaded means the whole five-field
				// sequence was consumed.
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
	/// A ValueKindTwo message holding two PairContainer values. It shares MessageCode 1 with the
	/// ValueKindOne transform above but uses Level 54.
	/// </summary>
	[Element]
	internal class CollimationCalibrationMeasurementComplete : ValueKindTwo<CollimationCalibrationMeasurementComplete>
	{
		public const byte MessageCode = 1;
		private PairContainer _Isc070;
		private PairContainer _Isc080;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "CollimationCalibrationMeasurementComplete";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		/// <summary>
		/// The public name FirstMeasurement is backed by _Isc070, and SecondMeasurement by _Isc080;
		/// the constructor parameters keep the field names.
		/// </summary>
		public PairContainer FirstMeasurement
		{
			get
			{
				return _Isc070;
			}
			set
			{
				_Isc070 = value;
			}
		}
		public PairContainer SecondMeasurement
		{
			get
			{
				return _Isc080;
			}
			set
			{
				_Isc080 = value;
			}
		}
		public CollimationCalibrationMeasurementComplete()
		{
			_Isc070 = new PairContainer();
			_Isc080 = new PairContainer();
		}
		public CollimationCalibrationMeasurementComplete(PairContainer Isc070, PairContainer Isc080)
		{
			_Isc070 = Isc070;
			_Isc080 = Isc080;
		}
		/// <summary>
		/// First measurement then second; Read expects the same order.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				_Isc070.Write(TmcStream);
				_Isc080.Write(TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Both containers are replaced through ReadInstance. Kind stays unchanged until both reads
		/// succeed or one fails.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				TypeCodes.ReadInstance<PairContainer>(TmcStream, out _Isc070);
				TypeCodes.ReadInstance<PairContainer>(TmcStream, out _Isc080);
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
	/// Code 2 under ValueKindTwo, carrying two PairRecord2 values for the adjusted and unadjusted
	/// two-face results.
	/// </summary>
	[Element]
	internal class RotationCenterCalibrationMeasurementComplete : ValueKindTwo<RotationCenterCalibrationMeasurementComplete>
	{
		public const byte MessageCode = 2;
		private PairRecord2 _TwoFaceAdjusted;
		private PairRecord2 _TwoFaceUnadjusted;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "RotationCenterCalibrationMeasurementComplete";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public PairRecord2 TwoFaceAdjusted
		{
			get
			{
				return _TwoFaceAdjusted;
			}
			set
			{
				_TwoFaceAdjusted = value;
			}
		}
		public PairRecord2 TwoFaceUnadjusted
		{
			get
			{
				return _TwoFaceUnadjusted;
			}
			set
			{
				_TwoFaceUnadjusted = value;
			}
		}
		public RotationCenterCalibrationMeasurementComplete()
		{
			_TwoFaceAdjusted = new PairRecord2();
			_TwoFaceUnadjusted = new PairRecord2();
		}
		public RotationCenterCalibrationMeasurementComplete(PairRecord2 TwoFaceAdjusted, PairRecord2 TwoFaceUnadjusted)
		{
			_TwoFaceAdjusted = TwoFaceAdjusted;
			_TwoFaceUnadjusted = TwoFaceUnadjusted;
		}
		/// <summary>
		/// Adjusted is written before unadjusted; reversing either Write or Read alone would swap
		/// the two values on the receiving side.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				_TwoFaceAdjusted.Write(TmcStream);
				_TwoFaceUnadjusted.Write(TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				TypeCodes.ReadInstance<PairRecord2>(TmcStream, out _TwoFaceAdjusted);
				TypeCodes.ReadInstance<PairRecord2>(TmcStream, out _TwoFaceUnadjusted);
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
	/// A ValueRecord message, code 1, holding a TransferMode plus start and end PairContainers.
	/// GetCameraCollimationPointsSignal below shares its code and Label but carries no body.
	/// </summary>
	[Sequence]
	internal class GetCameraCollimationCalibrationMeasurementPoints : ValueRecord<GetCameraCollimationCalibrationMeasurementPoints>
	{
		public const byte MessageCode = 1;
		/// <summary>
		/// Backs the Camera property and the leading enum on the wire; the default constructor sets
		/// it to TransferMode.Idle.
		/// </summary>
		private TransferMode _Stop;
		private PairContainer _Isc070;
		private PairContainer _Isc080;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetCameraCollimationCalibrationMeasurementPoints";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		/// <summary>
		/// Every ValueRecord and ReadableValue class in this file returns a Descriptor of 0.
		/// </summary>
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public TransferMode Camera
		{
			get
			{
				return _Stop;
			}
			set
			{
				_Stop = value;
			}
		}
		public PairContainer StartPoints
		{
			get
			{
				return _Isc070;
			}
			set
			{
				_Isc070 = value;
			}
		}
		public PairContainer EndPoints
		{
			get
			{
				return _Isc080;
			}
			set
			{
				_Isc080 = value;
			}
		}
		public GetCameraCollimationCalibrationMeasurementPoints()
		{
			_Stop = TransferMode.Idle;
			_Isc070 = new PairContainer();
			_Isc080 = new PairContainer();
		}
		public GetCameraCollimationCalibrationMeasurementPoints(TransferMode Stop, PairContainer Isc070, PairContainer Isc080)
		{
			_Stop = Stop;
			_Isc070 = Isc070;
			_Isc080 = Isc080;
		}
		/// <summary>
		/// The enum comes first, then StartPoints (_Isc070), then EndPoints (_Isc080). A reader
		/// therefore finds the camera selection before any point data.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(_Stop, TmcStream);
				_Isc070.Write(TmcStream);
				_Isc080.Write(TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Reads in the same enum-then-two-containers order. A stream written by the five-field
		/// transform would be misread here, because nothing in the body marks which class wrote it.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				_Stop = (TransferMode)SerializableObject.ReadEnum<TransferMode>(TmcStream);
				TypeCodes.ReadInstance<PairContainer>(TmcStream, out _Isc070);
				TypeCodes.ReadInstance<PairContainer>(TmcStream, out _Isc080);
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
	/// A ReadableValue with no fields: its body is empty. Only its Port, Label and Level
	/// distinguish it from other messages.
	/// </summary>
	[Mapping]
	internal class GetCameraCollimationPointsSignal : ReadableValue<GetCameraCollimationPointsSignal>
	{
		public const byte MessageCode = 1;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetCameraCollimationCalibrationMeasurementPoints";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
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
		/// Writes zero bytes, matching a Read that consumes nothing.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
		}
		/// <summary>
		/// Marks Loaded without touching the stream, so any bytes that follow are left for the
		/// caller.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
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
	/// A ValueRecord with code 2 and no fields. It shares its code and Label with
	/// StopGetCameraCollimationPointsSignal, and the body is empty in both directions.
	/// </summary>
	[Sequence]
	internal class StopGetCameraCollimationPoints : ValueRecord<StopGetCameraCollimationPoints>
	{
		public const byte MessageCode = 2;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "StopGetCameraCollimationCalibrationMeasurementPoints";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public override void Write(BinaryWriter TmcStream)
		{
		}
		/// <summary>
		/// With nothing to read, Read moves straight to Loaded.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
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
	/// The ReadableValue counterpart for code 2, also with an empty body.
	/// </summary>
	[Mapping]
	internal class StopGetCameraCollimationPointsSignal : ReadableValue<StopGetCameraCollimationPointsSignal>
	{
		public const byte MessageCode = 2;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "StopGetCameraCollimationCalibrationMeasurementPoints";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public override void Write(BinaryWriter TmcStream)
		{
		}
		public override void Read(BinaryReader TmcStream, int StructSize)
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
	/// Code 3, carrying only the TransferMode camera selection, written as a single enum value.
	/// </summary>
	[Sequence]
	internal class GetRotationCenterPoints : ValueRecord<GetRotationCenterPoints>
	{
		public const byte MessageCode = 3;
		private TransferMode _Stop;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetRotationCenterCalibrationMeasurementPoints";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public TransferMode Camera
		{
			get
			{
				return _Stop;
			}
			set
			{
				_Stop = value;
			}
		}
		public GetRotationCenterPoints()
		{
			_Stop = TransferMode.Idle;
		}
		public GetRotationCenterPoints(TransferMode Stop)
		{
			_Stop = Stop;
		}
		/// <summary>
		/// The body is just the enum as written by SerializableObject.WriteEnum; its width is set
		/// by that helper.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(_Stop, TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				_Stop = (TransferMode)SerializableObject.ReadEnum<TransferMode>(TmcStream);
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
	/// Shares code 3 and the rotation-center Label with GetRotationCenterPoints, but carries no
	/// fields.
	/// </summary>
	[Mapping]
	internal class GetRotationCenterPointsSignal : ReadableValue<GetRotationCenterPointsSignal>
	{
		public const byte MessageCode = 3;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetRotationCenterCalibrationMeasurementPoints";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public override void Write(BinaryWriter TmcStream)
		{
		}
		public override void Read(BinaryReader TmcStream, int StructSize)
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
	/// Code 4 request with a TransferMode selection, defaulting to Idle.
	/// GetRegionOfInterestSizeResponse shares its code and Label.
	/// </summary>
	[Sequence]
	internal class GetRegionOfInterestSizeRequest : ValueRecord<GetRegionOfInterestSizeRequest>
	{
		public const byte MessageCode = 4;
		private TransferMode _Stop;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetRegionOfInterestSize";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public TransferMode Camera
		{
			get
			{
				return _Stop;
			}
			set
			{
				_Stop = value;
			}
		}
		public GetRegionOfInterestSizeRequest()
		{
			_Stop = TransferMode.Idle;
		}
		public GetRegionOfInterestSizeRequest(TransferMode Stop)
		{
			_Stop = Stop;
		}
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(_Stop, TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				_Stop = (TransferMode)SerializableObject.ReadEnum<TransferMode>(TmcStream);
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
	/// The code-4 ReadableValue, and unlike the other ReadableValue classes here it has a body: two
	/// UInt16Value fields.
	/// </summary>
	[Mapping]
	internal class GetRegionOfInterestSizeResponse : ReadableValue<GetRegionOfInterestSizeResponse>
	{
		public const byte MessageCode = 4;
		private UInt16Value _CenterXYPixel;
		private UInt16Value _ROISize;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetRegionOfInterestSize";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public UInt16Value CenterXYPixel
		{
			get
			{
				return _CenterXYPixel;
			}
			set
			{
				_CenterXYPixel = value;
			}
		}
		public UInt16Value ROISize
		{
			get
			{
				return _ROISize;
			}
			set
			{
				_ROISize = value;
			}
		}
		/// <summary>
		/// Both values start as new UInt16Value instances, so Write works on a freshly built
		/// response.
		/// </summary>
		public GetRegionOfInterestSizeResponse()
		{
			_CenterXYPixel = new UInt16Value();
			_ROISize = new UInt16Value();
		}
		public GetRegionOfInterestSizeResponse(UInt16Value CenterXYPixel, UInt16Value ROISize)
		{
			_CenterXYPixel = CenterXYPixel;
			_ROISize = ROISize;
		}
		/// <summary>
		/// CenterXYPixel precedes ROISize; Read depends on this order, since both fields have the
		/// same type and a swap would go undetected.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				_CenterXYPixel.Write(TmcStream);
				_ROISize.Write(TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Each field is read with ReadInstance; a failure on ROISize leaves the new CenterXYPixel
		/// in place with Kind set to Faulted.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(TmcStream, out _CenterXYPixel);
				TypeCodes.ReadInstance<UInt16Value>(TmcStream, out _ROISize);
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
	/// Code 5 request holding only the camera TransferMode. Its Label differs from the code-1
	/// request's only by a trailing 2.
	/// </summary>
	[Sequence]
	internal class GetCameraCollimationPointsV2Request : ValueRecord<GetCameraCollimationPointsV2Request>
	{
		public const byte MessageCode = 5;
		private TransferMode _Stop;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetCameraCollimationCalibrationMeasurementPoints2";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public TransferMode Camera
		{
			get
			{
				return _Stop;
			}
			set
			{
				_Stop = value;
			}
		}
		public GetCameraCollimationPointsV2Request()
		{
			_Stop = TransferMode.Idle;
		}
		public GetCameraCollimationPointsV2Request(TransferMode Stop)
		{
			_Stop = Stop;
		}
		/// <summary>
		/// Same single-enum layout as the code-3 and code-4 requests, so only Port distinguishes
		/// these bodies.
		/// </summary>
		public override void Write(BinaryWriter TmcStream)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(_Stop, TmcStream);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public override void Read(BinaryReader TmcStream, int StructSize)
		{
			try
			{
				_Stop = (TransferMode)SerializableObject.ReadEnum<TransferMode>(TmcStream);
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
	/// Body-less code-5 ReadableValue that shares its Label with
	/// GetCameraCollimationPointsV2Request.
	/// </summary>
	[Mapping]
	internal class GetCameraCollimationPointsV2Signal : ReadableValue<GetCameraCollimationPointsV2Signal>
	{
		public const byte MessageCode = 5;
		public override byte Port
		{
			get
			{
				return MessageCode;
			}
		}
		[DefaultValue(typeof(bool), "false")]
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
				return "GetCameraCollimationCalibrationMeasurementPoints2";
			}
		}
		public override byte Level
		{
			get
			{
				return 54;
			}
		}
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		public override void Write(BinaryWriter TmcStream)
		{
		}
		/// <summary>
		/// Consumes no bytes and reports Loaded, like the other body-less classes in this file.
		/// </summary>
		public override void Read(BinaryReader TmcStream, int StructSize)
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
}
