/*
 * Represents the empty reply for service code 30. It has no fields, so Write emits nothing and
 * Read consumes no bytes before setting Kind to Loaded. Port and Label match
 * SetMaxVideoFragmentSizeRequest.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class SetMaxVideoFragmentSizeResponse : ReadableValue<SetMaxVideoFragmentSizeResponse>
	{

		public const byte ServiceCode = 30;


		
		public SetMaxVideoFragmentSizeResponse()
		{
			;
		}


	    [DefaultValue(false)]
		public override bool IsDefault
		{
			get{
				return false;
			}
		}

		
		public override byte Port
		{
			get{
				return ServiceCode;
			}
		}
		
		public override string Label
		{
			get{
				return "SetMaxVideoFragmentSize";
			}
		}
		
		public override byte Level
		{
			get{
				return 27;
			}
		}

		public override UInt16Value Descriptor
		{
			get{
				return (UInt16Value)0;
			}
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		
		public override void Read(BinaryReader reader,int num_bytes)
		{
			try
			{
				// No bytes are taken from the reader, so its position stays where it was whatever
				// num_bytes says.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
		
	}
}
