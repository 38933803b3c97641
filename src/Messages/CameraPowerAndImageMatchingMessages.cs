/*
 * Defines the request, response and notification messages for camera MIPI status, camera power and
 * image-matching template commands. Each message writes its fields to a BinaryWriter and reads
 * them back from a BinaryReader. Every message returns its CommandId as Port, alongside a Label
 * and a Level: the MIPI and power messages use Level 39 and the image-matching ones use Level 53.
 * Each request and its response share CommandId, Label, Level and Descriptor. Write emits fields
 * in declaration order and Read consumes them in that same order, so the two must always be
 * changed together. Read marks the instance Loaded only after every field is read, and marks it
 * Faulted and rethrows if any read throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using RWCXWrapper;
using Brimeto.Contracts;
using TorvaDor.Core;

namespace Messages
{
	/// <summary>
	/// Response for CommandId 14 that carries seven UInt32Value blocks. On the wire they sit back
	/// to back in First-to-Seventh order, and this class adds nothing between them.
	/// </summary>
	[Obsolete]
	[Mapping]
	internal class GetMipiStatusResponse : ReadableValue<GetMipiStatusResponse>
	{
		/// <summary>
		/// Each block is written as its own UInt32Value. The default constructor gives all seven a
		/// fresh instance, so Write has a value to emit for each one.
		/// </summary>
		private UInt32Value firstBlock;

		private UInt32Value secondBlock;

		private UInt32Value thirdBlock;

		private UInt32Value fourthBlock;

		private UInt32Value fifthBlock;

		private UInt32Value sixthBlock;

		private UInt32Value seventhBlock;

		public const byte CommandId = 14;

		public UInt32Value FirstBlock
		{
			get
			{
				return firstBlock;
			}
			set
			{
				firstBlock = value;
			}
		}

		public UInt32Value SecondBlock
		{
			get
			{
				return secondBlock;
			}
			set
			{
				secondBlock = value;
			}
		}

		public UInt32Value ThirdBlock
		{
			get
			{
				return thirdBlock;
			}
			set
			{
				thirdBlock = value;
			}
		}

		public UInt32Value FourthBlock
		{
			get
			{
				return fourthBlock;
			}
			set
			{
				fourthBlock = value;
			}
		}

		public UInt32Value FifthBlock
		{
			get
			{
				return fifthBlock;
			}
			set
			{
				fifthBlock = value;
			}
		}

		public UInt32Value SixthBlock
		{
			get
			{
				return sixthBlock;
			}
			set
			{
				sixthBlock = value;
			}
		}

		public UInt32Value SeventhBlock
		{
			get
			{
				return seventhBlock;
			}
			set
			{
				seventhBlock = value;
			}
		}

		/// <summary>
		/// Always false, so no instance of this message reports itself as a default value.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsDefault => false;

		/// <summary>
		/// Port simply returns CommandId, so changing the constant changes both.
		/// </summary>
		public override byte Port => CommandId;

		public override string Label => "GetMipiStatus";

		public override byte Level => 39;

		/// <summary>
		/// Descriptor is 0 here. Among the other messages, only the power pair uses 4, and the
		/// capture and angle messages use 10.
		/// </summary>
		public override UInt16Value Descriptor => (UInt16Value)0;

		/// <summary>
		/// Starts every block as a new UInt32Value so that Write can run before any value is
		/// assigned.
		/// </summary>
		public GetMipiStatusResponse()
		{
			firstBlock = new UInt32Value();
			secondBlock = new UInt32Value();
			thirdBlock = new UInt32Value();
			fourthBlock = new UInt32Value();
			fifthBlock = new UInt32Value();
			sixthBlock = new UInt32Value();
			seventhBlock = new UInt32Value();
		}

		/// <summary>
		/// Parameters follow the same First-to-Seventh order that Write and Read use.
		/// </summary>
		public GetMipiStatusResponse(UInt32Value firstBlock, UInt32Value secondBlock, UInt32Value thirdBlock, UInt32Value fourthBlock, UInt32Value fifthBlock, UInt32Value sixthBlock, UInt32Value seventhBlock)
		{
			this.firstBlock = firstBlock;
			this.secondBlock = secondBlock;
			this.thirdBlock = thirdBlock;
			this.fourthBlock = fourthBlock;
			this.fifthBlock = fifthBlock;
			this.sixthBlock = sixthBlock;
			this.seventhBlock = seventhBlock;
		}

		/// <summary>
		/// Emits the blocks First through Seventh. The catch uses a bare throw, which rethrows the
		/// exception unchanged with its original stack.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				firstBlock.Write(writer);
				secondBlock.Write(writer);
				thirdBlock.Write(writer);
				fourthBlock.Write(writer);
				fifthBlock.Write(writer);
				sixthBlock.Write(writer);
				seventhBlock.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the blocks in the exact order Write emits them. Each ReadInstance call writes
		/// straight into its field through the out parameter. If a later read throws, the earlier
		/// blocks already hold the new values and the remaining ones keep their previous values.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance(reader, out firstBlock);
				TypeCodes.ReadInstance(reader, out secondBlock);
				TypeCodes.ReadInstance(reader, out thirdBlock);
				TypeCodes.ReadInstance(reader, out fourthBlock);
				TypeCodes.ReadInstance(reader, out fifthBlock);
				TypeCodes.ReadInstance(reader, out sixthBlock);
				TypeCodes.ReadInstance(reader, out seventhBlock);
				// Set only after all seven reads succeed, so Loaded means every block was read.
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failed read marks the instance Faulted before rethrowing, so code that catches
				// the exception can still see the message did not load.
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
	/// <summary>
	/// Request for CommandId 15 with no payload. Write emits nothing and Read consumes no bytes
	/// from the reader; it only marks the instance Loaded.
	/// </summary>
	[Sequence]
	internal class GetMipiStatus2Request : ValueRecord<GetMipiStatus2Request>
	{
		public const byte CommandId = 15;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "GetMipiStatus2";

		public override byte Level => 39;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetMipiStatus2Request()
		{
		}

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
	/// Response paired with GetMipiStatus2Request under CommandId 15. Its only payload is a single
	/// AsciiStringValue.
	/// </summary>
	[Mapping]
	internal class GetMipiStatus2Response : ReadableValue<GetMipiStatus2Response>
	{
		private AsciiStringValue mipiInfo;

		public const byte CommandId = 15;

		public AsciiStringValue MipiInfo
		{
			get
			{
				return mipiInfo;
			}
			set
			{
				mipiInfo = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "GetMipiStatus2";

		public override byte Level => 39;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetMipiStatus2Response()
		{
			// Starts with a new AsciiStringValue so Write has a value to emit on a freshly built
			// response.
			mipiInfo = new AsciiStringValue();
		}

		public GetMipiStatus2Response(AsciiStringValue mipiInfo)
		{
			this.mipiInfo = mipiInfo;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				mipiInfo.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// The single string is the whole payload, so Kind becomes Loaded as soon as it is
				// read.
				TypeCodes.ReadInstance(reader, out mipiInfo);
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
	/// Request for CommandId 16 whose single field is a PowerState enum. Like every enum field in
	/// this file, it goes through SerializableObject.WriteEnum and ReadEnum rather than a value
	/// wrapper.
	/// </summary>
	[Sequence]
	internal class PowerOnAllCamerasRequest : ValueRecord<PowerOnAllCamerasRequest>
	{
		private PowerState powerState;

		public const byte CommandId = 16;

		public PowerState PowerState
		{
			get
			{
				return powerState;
			}
			set
			{
				powerState = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "PowerOnAllCameras";

		public override byte Level => 39;

		public override UInt16Value Descriptor => (UInt16Value)4;

		public PowerOnAllCamerasRequest()
		{
			// With no argument the request carries PowerState.Off. For example, new
			// PowerOnAllCamerasRequest() writes Off as its only field.
			powerState = PowerState.Off;
		}

		public PowerOnAllCamerasRequest(PowerState powerState)
		{
			this.powerState = powerState;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<PowerState>(powerState, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// ReadEnum's result is cast back to PowerState, and Kind turns Loaded only after
				// that assignment.
				powerState = (PowerState)SerializableObject.ReadEnum<PowerState>(reader);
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
	/// Response for CommandId 16 with a single BoolValue named CameraList.
	/// PowerOffAllCamerasResponse uses the same layout under CommandId 17.
	/// </summary>
	[Mapping]
	internal class PowerOnAllCamerasResponse : ReadableValue<PowerOnAllCamerasResponse>
	{
		private BoolValue cameraList;

		public const byte CommandId = 16;

		public BoolValue CameraList
		{
			get
			{
				return cameraList;
			}
			set
			{
				cameraList = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "PowerOnAllCameras";

		public override byte Level => 39;

		public override UInt16Value Descriptor => (UInt16Value)4;

		public PowerOnAllCamerasResponse()
		{
			cameraList = new BoolValue();
		}

		public PowerOnAllCamerasResponse(BoolValue cameraList)
		{
			this.cameraList = cameraList;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				cameraList.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// The BoolValue is the entire payload, read through TypeCodes like every non-enum
				// field in this file.
				TypeCodes.ReadInstance(reader, out cameraList);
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
	/// Request for CommandId 17 with no payload, unlike the power-on request, which carries a
	/// PowerState. Write emits nothing and Read reads nothing.
	/// </summary>
	[Sequence]
	internal class PowerOffAllCamerasRequest : ValueRecord<PowerOffAllCamerasRequest>
	{
		public const byte CommandId = 17;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "PowerOffAllCameras";

		public override byte Level => 39;

		public override UInt16Value Descriptor => (UInt16Value)4;

		public PowerOffAllCamerasRequest()
		{
		}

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
	/// Matches PowerOnAllCamerasResponse field for field, with the same Level and Descriptor. Only
	/// CommandId and Label differ.
	/// </summary>
	[Mapping]
	internal class PowerOffAllCamerasResponse : ReadableValue<PowerOffAllCamerasResponse>
	{
		private BoolValue cameraList;

		public const byte CommandId = 17;

		public BoolValue CameraList
		{
			get
			{
				return cameraList;
			}
			set
			{
				cameraList = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "PowerOffAllCameras";

		public override byte Level => 39;

		public override UInt16Value Descriptor => (UInt16Value)4;

		public PowerOffAllCamerasResponse()
		{
			cameraList = new BoolValue();
		}

		public PowerOffAllCamerasResponse(BoolValue cameraList)
		{
			this.cameraList = cameraList;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				cameraList.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance(reader, out cameraList);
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
	/// Notification for CommandId 1 at Level 53 that carries two PairContainer values. It derives
	/// from ValueKindTwo and, unlike the request and response classes here, declares no Descriptor.
	/// The CaptureImageMatchingTemplate pair also uses CommandId 1, so CommandId alone does not
	/// tell these classes apart.
	/// </summary>
	[Element]
	internal class GetImageMatchingTemplateAnglesCompleteNotification : ValueKindTwo<GetImageMatchingTemplateAnglesCompleteNotification>
	{
		private PairContainer firstMatch;

		private PairContainer secondMatch;

		public const byte CommandId = 1;

		public PairContainer FirstMatch
		{
			get
			{
				return firstMatch;
			}
			set
			{
				firstMatch = value;
			}
		}

		public PairContainer SecondMatch
		{
			get
			{
				return secondMatch;
			}
			set
			{
				secondMatch = value;
			}
		}

		public override byte Port => CommandId;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override string Label => "GetImageMatchingTemplateAnglesComplete";

		public override byte Level => 53;

		/// <summary>
		/// Both matches start as new PairContainer instances so Write can run on a freshly built
		/// notification.
		/// </summary>
		public GetImageMatchingTemplateAnglesCompleteNotification()
		{
			firstMatch = new PairContainer();
			secondMatch = new PairContainer();
		}

		public GetImageMatchingTemplateAnglesCompleteNotification(PairContainer firstMatch, PairContainer secondMatch)
		{
			this.firstMatch = firstMatch;
			this.secondMatch = secondMatch;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// FirstMatch is written before SecondMatch, and Read relies on that order.
				firstMatch.Write(writer);
				secondMatch.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// Mirrors Write: FirstMatch is read first. Swapping these two lines would exchange
				// the matches on every read.
				TypeCodes.ReadInstance(reader, out firstMatch);
				TypeCodes.ReadInstance(reader, out secondMatch);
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
	/// Request for CommandId 1 whose payload is two PairContainer values followed by a TransferMode
	/// enum. The enum comes last in both Write and Read.
	/// </summary>
	[Sequence]
	internal class CaptureImageMatchingTemplateRequest : ValueRecord<CaptureImageMatchingTemplateRequest>
	{
		private PairContainer templateImage;

		private PairContainer matchImage;

		private TransferMode options;

		public const byte CommandId = 1;

		public PairContainer TemplateImage
		{
			get
			{
				return templateImage;
			}
			set
			{
				templateImage = value;
			}
		}

		public PairContainer MatchImage
		{
			get
			{
				return matchImage;
			}
			set
			{
				matchImage = value;
			}
		}

		public TransferMode Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "CaptureImageMatchingTemplate";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)10;

		public CaptureImageMatchingTemplateRequest()
		{
			templateImage = new PairContainer();
			matchImage = new PairContainer();
			// Defaults to TransferMode.Idle, the same default every TransferMode field in this
			// file starts with.
			options = TransferMode.Idle;
		}

		public CaptureImageMatchingTemplateRequest(PairContainer templateImage, PairContainer matchImage, TransferMode options)
		{
			this.templateImage = templateImage;
			this.matchImage = matchImage;
			this.options = options;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// TemplateImage, then MatchImage, then the enum. Read expects exactly this
				// sequence, and adding a field means adding it at the same position in both
				// methods.
				templateImage.Write(writer);
				matchImage.Write(writer);
				SerializableObject.WriteEnum<TransferMode>(options, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance(reader, out templateImage);
				TypeCodes.ReadInstance(reader, out matchImage);
				// The enum is read only after both PairContainer values, matching its last
				// position in Write.
				options = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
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
	/// Response for CommandId 1 that carries no fields, so reading it consumes nothing and only
	/// sets Kind to Loaded.
	/// </summary>
	[Mapping]
	internal class CaptureImageMatchingTemplateResponse : ReadableValue<CaptureImageMatchingTemplateResponse>
	{
		public const byte CommandId = 1;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "CaptureImageMatchingTemplate";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)10;

		public CaptureImageMatchingTemplateResponse()
		{
		}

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
	/// Request for CommandId 2 carrying one UInt32Value followed by a TransferMode. Its response
	/// class has no fields.
	/// </summary>
	[Sequence]
	internal class GetImageMatchingTemplateAnglesRequest : ValueRecord<GetImageMatchingTemplateAnglesRequest>
	{
		private UInt32Value angleBlock;

		private TransferMode options;

		public const byte CommandId = 2;

		public UInt32Value AngleBlock
		{
			get
			{
				return angleBlock;
			}
			set
			{
				angleBlock = value;
			}
		}

		public TransferMode Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "GetImageMatchingTemplateAngles";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)10;

		public GetImageMatchingTemplateAnglesRequest()
		{
			// A fresh request holds a new UInt32Value and TransferMode.Idle.
			angleBlock = new UInt32Value();
			options = TransferMode.Idle;
		}

		public GetImageMatchingTemplateAnglesRequest(UInt32Value angleBlock, TransferMode options)
		{
			this.angleBlock = angleBlock;
			this.options = options;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The UInt32Value goes first and the enum second, the same order Read uses.
				angleBlock.Write(writer);
				SerializableObject.WriteEnum<TransferMode>(options, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance(reader, out angleBlock);
				options = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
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
	/// Response for CommandId 2 with no payload. Write emits nothing and Read consumes nothing.
	/// </summary>
	[Mapping]
	internal class GetImageMatchingTemplateAnglesResponse : ReadableValue<GetImageMatchingTemplateAnglesResponse>
	{
		public const byte CommandId = 2;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "GetImageMatchingTemplateAngles";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)10;

		public GetImageMatchingTemplateAnglesResponse()
		{
		}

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
	/// Request for CommandId 3 whose whole payload is one TransferMode. Unlike the capture and
	/// angle requests, it uses Descriptor 0.
	/// </summary>
	[Sequence]
	internal class GetRegionOfInterestSizeInternalRequest : ValueRecord<GetRegionOfInterestSizeInternalRequest>
	{
		private TransferMode options;

		public const byte CommandId = 3;

		public TransferMode Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "GetRegionOfInterestSizeInternal";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetRegionOfInterestSizeInternalRequest()
		{
			options = TransferMode.Idle;
		}

		public GetRegionOfInterestSizeInternalRequest(TransferMode options)
		{
			this.options = options;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<TransferMode>(options, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// The enum is the only field, so a successful read leaves exactly this value and a
				// Loaded state.
				options = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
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
	/// Response for CommandId 3 with two UInt16Value fields, SizeMin followed by SizeMax. Nothing
	/// in this class relates the two values to each other.
	/// </summary>
	[Mapping]
	internal class GetRegionOfInterestSizeInternalResponse : ReadableValue<GetRegionOfInterestSizeInternalResponse>
	{
		private UInt16Value sizeMin;

		private UInt16Value sizeMax;

		public const byte CommandId = 3;

		public UInt16Value SizeMin
		{
			get
			{
				return sizeMin;
			}
			set
			{
				sizeMin = value;
			}
		}

		public UInt16Value SizeMax
		{
			get
			{
				return sizeMax;
			}
			set
			{
				sizeMax = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "GetRegionOfInterestSizeInternal";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetRegionOfInterestSizeInternalResponse()
		{
			// Both sizes start as new UInt16Value instances so that a default response can be
			// written.
			sizeMin = new UInt16Value();
			sizeMax = new UInt16Value();
		}

		public GetRegionOfInterestSizeInternalResponse(UInt16Value sizeMin, UInt16Value sizeMax)
		{
			this.sizeMin = sizeMin;
			this.sizeMax = sizeMax;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// SizeMin is written before SizeMax, the same order Read expects.
				sizeMin.Write(writer);
				sizeMax.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// SizeMin is read first, matching Write. Reversing the two lines would exchange
				// the minimum and maximum on every read.
				TypeCodes.ReadInstance(reader, out sizeMin);
				TypeCodes.ReadInstance(reader, out sizeMax);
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
	/// Request for CommandId 4 that carries only a TransferMode. Compared with
	/// CaptureImageMatchingTemplateRequest, it has no PairContainer fields, but it keeps Descriptor
	/// 10.
	/// </summary>
	[Sequence]
	internal class CaptureImageMatchingTemplate2Request : ValueRecord<CaptureImageMatchingTemplate2Request>
	{
		private TransferMode options;

		public const byte CommandId = 4;

		public TransferMode Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "CaptureImageMatchingTemplate2";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)10;

		public CaptureImageMatchingTemplate2Request()
		{
			// Defaults to TransferMode.Idle, like the other TransferMode fields here.
			options = TransferMode.Idle;
		}

		public CaptureImageMatchingTemplate2Request(TransferMode options)
		{
			this.options = options;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// The single enum is the whole payload written for this request.
				SerializableObject.WriteEnum<TransferMode>(options, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				options = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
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
	/// Response for CommandId 4 with no payload. Write emits nothing and Read only marks the
	/// instance Loaded.
	/// </summary>
	[Mapping]
	internal class CaptureImageMatchingTemplate2Response : ReadableValue<CaptureImageMatchingTemplate2Response>
	{
		public const byte CommandId = 4;

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => CommandId;

		public override string Label => "CaptureImageMatchingTemplate2";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value)10;

		public CaptureImageMatchingTemplate2Response()
		{
		}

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
}
