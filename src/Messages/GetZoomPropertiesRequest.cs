/*
 * Builds the request for service code 29, with one TransferMode value as its entire payload. The
 * value is Idle unless given. SerializableObject writes and reads the value, and Read finishes by
 * setting Kind to Loaded. An exception sets Kind to Faulted and is rethrown.
 * GetZoomPropertiesResponse uses the same port and label but answers with a StreamGroup.
 */
#region -- Using directives --
using System;
using System.ComponentModel;
using System.IO;
#endregion -- Using directives --

namespace Messages
{
	[Sequence]
	internal class GetZoomPropertiesRequest : ValueRecord<GetZoomPropertiesRequest>
	{
		#region -- Private data members --

		private TransferMode _ZoomProperties;

		public const byte ServiceCode = 29;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public GetZoomPropertiesRequest()
		{
			// Idle is the value sent when the caller supplies nothing else.
			_ZoomProperties = TransferMode.Idle;
		}

		public GetZoomPropertiesRequest(TransferMode @ZoomProperties)
		{
			this._ZoomProperties = @ZoomProperties;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public TransferMode ZoomProperties
        {
			get{ return _ZoomProperties; }
			set{ this._ZoomProperties = value; }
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
				// The whole payload is this one value, so the request's byte size is whatever
				// WriteObject emits for a TransferMode.
				SerializableObject.WriteObject<TransferMode>(_ZoomProperties, writer); 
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
				// Assignment happens only after the read and cast succeed, so a failed read leaves
				// the previous value in place and Kind becomes Faulted.
				this._ZoomProperties = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                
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
