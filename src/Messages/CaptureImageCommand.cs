using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Contracts;
using Brimeto.Core.FileTransfer;
using TorvaDor.Core;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	/// <summary>
	/// Message for command code 4. Its Descriptor is 60, unlike the 10 used by most messages here.
	/// </summary>
	[Obsolete]
	[Sequence]
	internal class CaptureImageCommand : ValueRecord<CaptureImageCommand>
	{
		public const byte CommandCode = 4;

		private TransferMode target;

		private DataPairRecord buffer;

		private Int16Value level18;

		private UInt16Value quality;

		private RequestKind mode;

		public TransferMode Target
		{
			get
			{
				return this.target;
			}
			set
			{
				this.target = value;
			}
		}

		public DataPairRecord Buffer
		{
			get
			{
				return this.buffer;
			}
			set
			{
				this.buffer = value;
			}
		}

		public Int16Value Level18
		{
			get
			{
				return this.level18;
			}
			set
			{
				this.level18 = value;
			}
		}

		public UInt16Value Quality
		{
			get
			{
				return this.quality;
			}
			set
			{
				this.quality = value;
			}
		}

		public RequestKind Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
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

		public override byte Port
		{
			get
			{
				return CommandCode;
			}
		}

		public override string Label
		{
			get
			{
				return "CaptureImage";
			}
		}

		public override byte Level
		{
			get
			{
				return 27;
			}
		}

		/// <summary>
		/// This value is 60, whereas sibling messages return 10 or 2.
		/// </summary>
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)60;
			}
		}

		/// <summary>
		/// The defaults are the Idle target, an empty buffer, zero for both numeric fields, and the
		/// Query mode.
		/// </summary>
		public CaptureImageCommand()
		{
			this.target = TransferMode.Idle;
			this.buffer = new DataPairRecord();
			this.level18 = new Int16Value(0);
			this.quality = new UInt16Value(0);
			this.mode = RequestKind.Query;
		}

		public CaptureImageCommand(TransferMode target, DataPairRecord buffer, Int16Value level18, UInt16Value quality, RequestKind mode)
		{
			this.target = target;
			this.buffer = buffer;
			this.level18 = level18;
			this.quality = quality;
			this.mode = mode;
		}

		/// <summary>
		/// The order on the wire is target, buffer, Level18, Quality, then mode. The two enums
		/// bracket the three values, and Read depends on this exact sequence.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<TransferMode>(this.target, writer);
				this.buffer.Write(writer);
				this.level18.Write(writer);
				this.quality.Write(writer);
				SerializableObject.WriteObject<RequestKind>(this.mode, writer);
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads in the same order as Write. Any failed step marks the packet Faulted and rethrows,
		/// leaving earlier fields updated.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				this.target = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
				TypeCodes.ReadInto<DataPairRecord>(reader, out this.buffer);
				TypeCodes.ReadInto<Int16Value>(reader, out this.level18);
				TypeCodes.ReadInto<UInt16Value>(reader, out this.quality);
				this.mode = (RequestKind)SerializableObject.ReadObject<RequestKind>(reader);
				base.Kind = PacketKind.Loaded;
			}
			catch (Exception exception)
			{
				base.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
