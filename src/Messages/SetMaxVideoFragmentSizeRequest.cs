/*
 * Builds the request for service code 30, whose only payload is a UInt32Value holding the fragment
 * size. Write emits that value through its own Write. Read replaces it through TypeCodes.ReadInto
 * and then sets Kind to Loaded. Any exception sets Kind to Faulted and is rethrown.
 * SetMaxVideoFragmentSizeResponse uses the same port and label and carries no payload.
 */
#region -- Using directives --
using System;
using System.ComponentModel;
using System.IO;
#endregion -- Using directives --

namespace Messages
{
	[Sequence]
	internal class SetMaxVideoFragmentSizeRequest : ValueRecord<SetMaxVideoFragmentSizeRequest>
	{
		#region -- Private data members --

		private UInt32Value _VideoFragmentSize;

		public const byte ServiceCode = 30;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public SetMaxVideoFragmentSizeRequest()
		{
			// A default-constructed UInt32Value gives Write a field to emit even when the size
			// constructor is not used.
			_VideoFragmentSize = new UInt32Value();
		}

		public SetMaxVideoFragmentSizeRequest(UInt32Value @VideoFragmentSize)
		{
			this._VideoFragmentSize = @VideoFragmentSize;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// FragmentSize reads and writes the single field that forms the whole payload.
		/// </summary>
		public UInt32Value FragmentSize
        {
			get{ return _VideoFragmentSize; }
			set{ this._VideoFragmentSize = value; }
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
				this._VideoFragmentSize.Write(writer); 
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
				// The field is replaced through out rather than updated in place.
				TypeCodes.ReadInto<UInt32Value>(reader, out this._VideoFragmentSize);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				// Marked before the rethrow so the instance reflects the failed read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion -- ValueRecord overrides --
	}
}
