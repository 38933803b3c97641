/*
 * Holds the reply for service code 29 as one StreamGroup. Write sends it through the group's own
 * Write, and Read replaces it through TypeCodes.ReadInto. Kind marks the outcome as Loaded on
 * success, or as Faulted before a read exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class GetZoomPropertiesResponse : ReadableValue<GetZoomPropertiesResponse>
	{

		private StreamGroup _ZoomProperties;

		public const byte ServiceCode = 29;


		
		public GetZoomPropertiesResponse()
		{
			// A new StreamGroup gives Write something to emit before any Read has run.
			_ZoomProperties = new StreamGroup();
		}

		public GetZoomPropertiesResponse(StreamGroup @ZoomProperties)
		{
			this._ZoomProperties = @ZoomProperties;
		}


		public StreamGroup ZoomProperties
        {
			get{ return _ZoomProperties; }
			set{ this._ZoomProperties = value; }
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
				return "GetZoomProperties";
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
				this._ZoomProperties.Write(writer); 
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
				// Through the out parameter the field is reassigned, not filled in place.
				TypeCodes.ReadInto<StreamGroup>(reader, out this._ZoomProperties);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				// Set before rethrowing so the instance itself reflects the failed read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
		
	}
}
