/*
 * Holds the reply for service code 27 as a single Profile. Write emits it through Profile's own
 * Write, and Read fills it through TypeCodes.ReadInto. Kind turns Loaded after a successful read,
 * or Faulted before a failed read's exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class GetIntrinsicCameraPropertiesResponse : ReadableValue<GetIntrinsicCameraPropertiesResponse>
	{

		private Profile _IntrinsicProperties;

		public const byte ServiceCode = 27;


		
		public GetIntrinsicCameraPropertiesResponse()
		{
			// Starts from a new Profile so Write has a value to emit even before any Read.
			_IntrinsicProperties = new Profile();
		}

		public GetIntrinsicCameraPropertiesResponse(Profile @IntrinsicProperties)
		{
			this._IntrinsicProperties = @IntrinsicProperties;
		}


		public Profile IntrinsicProperties
        {
			get{ return _IntrinsicProperties; }
			set{ this._IntrinsicProperties = value; }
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
				return "GetIntrinsicCameraProperties";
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
				this._IntrinsicProperties.Write(writer); 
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
				// ReadInto sets the field through out, replacing the Profile rather than filling
				// the existing one.
				TypeCodes.ReadInto<Profile>(reader, out this._IntrinsicProperties);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				// Recorded before the rethrow so the instance shows the failed load.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
		
	}
}
