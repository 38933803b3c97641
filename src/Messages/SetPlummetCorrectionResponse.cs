/*
 * Represents the empty reply for service code 28. It holds no fields, Write emits no bytes, and
 * Read consumes none before marking Kind as Loaded. Port and Label match
 * SetPlummetCorrectionRequest.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class SetPlummetCorrectionResponse : ReadableValue<SetPlummetCorrectionResponse>
	{

		public const byte ServiceCode = 28;


		
		public SetPlummetCorrectionResponse()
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
				return "SetUserCorrectionOfPlummetRotationCenterVga";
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
				// Nothing is read, so the reader's position is unchanged regardless of num_bytes.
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
