/*
 * Defines the ReadableValue-based ReadFlash command under OpCode 7, carrying a BlobValue header
 * followed by a UInt32Value. Write emits the header and then the payload, and Read consumes them
 * in that order, so the two sequences must stay aligned. Kind is set to Loaded after both reads,
 * or to Faulted if either read throws.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class LegacyReadFlashCommand : ReadableValue<LegacyReadFlashCommand>
	{
		private BlobValue header;
		private UInt32Value payload;

		public const byte OpCode = 7;
		
		public LegacyReadFlashCommand()
		{
			// Both fields start as new instances, so Write can run before any value is set.
			this.header = new BlobValue();
			this.payload = new UInt32Value();
		}
		
		public LegacyReadFlashCommand(BlobValue header, UInt32Value payload)
		{
			this.header = header;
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
				return "ReadFlash";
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
				// If the second read fails, header already holds the newly read value while
				// payload keeps its old one.
				TypeCodes.ReadInstance<BlobValue>(reader, out this.header);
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
