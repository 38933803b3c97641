/*
 * Wraps a list of LegacyRecord items as an obsolete binary record with message code 6922. Write
 * hands the list to its own Write. Read swaps in a list parsed by TypeCodes.ReadInto and sets Kind
 * to Loaded, or to Faulted before rethrowing. Two instances are equal when their lists pass
 * IsEqualTo. The == and != operators handle null sides themselves and otherwise defer to Equals.
 */
#region -- Using directives --
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
#endregion -- Using directives --


namespace Messages
{
	[Root]
	[System.Obsolete]
	internal class ExposureItemList : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<LegacyRecord> _FocalPlane;

		public const ushort MessageCode = 6922;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public ExposureItemList()
		{
			_FocalPlane = new ItemList<LegacyRecord>();
		}

		public ExposureItemList(ItemList<LegacyRecord> @FocalPlane)
		{
			this._FocalPlane = @FocalPlane;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public LegacyRecord[] Items
        {
			get{ return (LegacyRecord[])_FocalPlane; }
			// Assigning an array builds the stored list from it through ItemList's explicit
			// conversion; the getter converts the other way.
			set{ this._FocalPlane = (ItemList<LegacyRecord>)value; }
		}
		
		public override ushort WireId
		{
			get{
				return MessageCode;
			}
		}

		public override ushort PayloadSize
		{
			get{
				// Constant 2, independent of the list's length.
				return 2;
			}
		}

		public override byte Version
		{
			get{
				return 27;
			}
		}
		#endregion -- Public properties --
		
		#region -- Operator overrides --		

        public override int GetHashCode()
        {
            // Identical for all instances, which keeps it consistent with Equals at the cost of
            // spreading nothing across hash buckets.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // The exact-type test means a derived type is never compared by list contents here but
            // goes to base.Equals.
            if(obj.GetType() == typeof(ExposureItemList))
            {
                ExposureItemList event_ = (ExposureItemList) obj;
				
                if(!_FocalPlane.IsEqualTo(event_._FocalPlane)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ExposureItemList event1, ExposureItemList event2)
        {            
            // Casting to object forces reference comparison with null, so this operator does not
            // call itself.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(ExposureItemList event1, ExposureItemList event2)
        {            
            return !(event1 == event2);
        }
		#endregion -- Operator overrides --

		#region -- Methods --		

        public override void Write(BinaryWriter writer)
        {
            try
            {
				this._FocalPlane.Write(writer); 
            }
            catch(Exception)
			{
				throw;
			}
        }


        public override void Read(BinaryReader reader, int num_bytes)
        {
			try
			{
				// ReadInto writes the field through out, so the parsed list replaces the one
				// created in the constructor.
				TypeCodes.ReadInto<ItemList<LegacyRecord>>(reader, out this._FocalPlane);
                
                // Kind turns Loaded only after the whole list has been read without an exception.
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
