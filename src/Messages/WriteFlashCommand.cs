/*
 * Defines the Sequence-attributed WriteFlash command under OpCode 6, carrying a BlobValue header
 * and two UInt32Value fields, sector and payload. Write emits header, sector and payload in that
 * order. Read restores them in the same order with TypeCodes.ReadInstance, then sets Kind to
 * Loaded, or to Faulted if any read throws. LegacyWriteFlashCommand uses the same opcode with an
 * empty body.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class WriteFlashCommand : ValueRecord<WriteFlashCommand>
	{
		private BlobValue header;
		private UInt32Value sector;
		private UInt32Value payload;

		public const byte OpCode = 6;

		public WriteFlashCommand()
		{
			// Each field starts as a new instance, so a default-constructed command can be written
			// without null fields.
			this.header = new BlobValue();
			this.sector = new UInt32Value();
			this.payload = new UInt32Value();
		}

		public WriteFlashCommand(BlobValue header, UInt32Value sector, UInt32Value payload)
		{
			this.header = header;
			this.sector = sector;
			this.payload = payload;
		}

		public BlobValue Header
		{
			get
			{
				return this.header;
			}
			set
			{
				this.header = value;
			}
		}

		public UInt32Value Sector
		{
			get
			{
				return this.sector;
			}
			set
			{
				this.sector = value;
			}
		}

		public UInt32Value Payload
		{
			get
			{
				return this.payload;
			}
			set
			{
				this.payload = value;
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
				return OpCode;
			}
		}

		public override string Label
		{
			get
			{
				return "WriteFlash";
			}
		}

		public override byte Level
		{
			get
			{
				return 19;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.header.Write(writer);
				this.sector.Write(writer);
				this.payload.Write(writer);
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
				// The sequence must mirror Write; if a later read fails, the fields read before it
				// already hold their new values.
				TypeCodes.ReadInstance<BlobValue>(reader, out this.header);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.sector);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.payload);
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
