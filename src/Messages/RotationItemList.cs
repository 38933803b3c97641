/*
 * Wraps a list of SecondDataRecord items as an obsolete binary record with message code 6915.
 * Write emits the list through its own Write. Read replaces the list using TypeCodes.ReadInto,
 * then sets Kind to Loaded, or to Faulted before rethrowing. Two instances are equal when their
 * exact types match and their lists pass IsEqualTo. The == and != operators sort out null sides
 * before calling Equals.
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
	internal class RotationItemList : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<SecondDataRecord> _Measurements;

		public const ushort MessageCode = 6915;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public RotationItemList()
		{
			_Measurements = new ItemList<SecondDataRecord>();
		}

		public RotationItemList(ItemList<SecondDataRecord> @Measurements)
		{
			this._Measurements = @Measurements;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public SecondDataRecord[] Items
        {
			// Array view of the list through ItemList's explicit conversions; the setter swaps in
			// a new list built from the array.
			get{ return (SecondDataRecord[])_Measurements; }
			set{ this._Measurements = (ItemList<SecondDataRecord>)value; }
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
				// Always 1, not the item count.
				return 1;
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
            // Every instance hashes to the same bucket, which never conflicts with the content
            // equality below.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Only an exact RotationItemList is compared item by item; other objects are left to
            // base.Equals.
            if(obj.GetType() == typeof(RotationItemList))
            {
                RotationItemList event_ = (RotationItemList) obj;
				
                if(!_Measurements.IsEqualTo(event_._Measurements)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(RotationItemList event1, RotationItemList event2)
        {            
            // The casts to object keep these null checks from calling this operator again.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(RotationItemList event1, RotationItemList event2)
        {            
            return !(event1 == event2);
        }
		#endregion -- Operator overrides --

		#region -- Methods --		

        public override void Write(BinaryWriter writer)
        {
            try
            {
				this._Measurements.Write(writer); 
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
				// The list is reassigned through out, so a read never mixes old and new items.
				TypeCodes.ReadInto<ItemList<SecondDataRecord>>(reader, out this._Measurements);
                
                // Kind reports Loaded only when the whole list parsed.
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Kept on the instance before the rethrow so later checks can see the failed read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
