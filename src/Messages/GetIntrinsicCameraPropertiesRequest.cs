/*
 * Builds the request for service code 27, whose only payload is one TransferMode value that
 * defaults to Idle. Write serializes that value with SerializableObject.WriteObject. Read restores
 * it with ReadObject and a cast, then sets Kind to Loaded; any failure sets Kind to Faulted and
 * rethrows. It shares its port and label with GetIntrinsicCameraPropertiesResponse, which carries
 * a Profile instead.
 */
#region -- Using directives --
using System;
using System.ComponentModel;
using System.IO;
#endregion -- Using directives --

namespace Messages
{
	[Sequence]
	internal class GetIntrinsicCameraPropertiesRequest : ValueRecord<GetIntrinsicCameraPropertiesRequest>
	{
		#region -- Private data members --

		private TransferMode _IntrinsicProperties;

		public const byte ServiceCode = 27;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public GetIntrinsicCameraPropertiesRequest()
		{
			_IntrinsicProperties = TransferMode.Idle;
		}

		public GetIntrinsicCameraPropertiesRequest(TransferMode @IntrinsicProperties)
		{
			this._IntrinsicProperties = @IntrinsicProperties;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// Reads and writes the same field that both constructors set.
		/// </summary>
		public TransferMode CameraId
        {
			get{ return _IntrinsicProperties; }
			set{ this._IntrinsicProperties = value; }
		}

		#endregion -- Public properties --

		#region -- ValueRecord overrides --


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
				SerializableObject.WriteObject<TransferMode>(_IntrinsicProperties, writer); 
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
				// The field is assigned only after ReadObject and the cast both succeed, so on
				// failure it keeps its earlier value while Kind becomes Faulted.
				this._IntrinsicProperties = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion -- ValueRecord overrides --
	}
}
