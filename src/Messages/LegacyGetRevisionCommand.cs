/*
 * Defines the ReadableValue-based GetRevision command under OpCode 9, whose body is a single
 * UInt32Value rather than the RevisionInfo enum used by GetRevisionCommand. Write serializes that
 * value, and Read restores it with TypeCodes.ReadInstance. Read then marks Kind Loaded, or Faulted
 * before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class LegacyGetRevisionCommand : ReadableValue<LegacyGetRevisionCommand>
	{
		private UInt32Value payload;
		public const byte OpCode = 9;
		
		public LegacyGetRevisionCommand()
		{
			// A fresh UInt32Value keeps payload non-null, so Write works on a default-constructed
			// command.
			this.payload = new UInt32Value();
		}
		
		public LegacyGetRevisionCommand(UInt32Value payload)
		{
			this.payload = payload;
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
				return "GetRevision";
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
