/*
 * Wraps a list of Profile items as a binary record with message code 6913. Unlike the other item
 * lists in this group it carries no Obsolete attribute. Write passes the list to its own Write.
 * Read replaces the list with TypeCodes.ReadInto and sets Kind to Loaded, or to Faulted before
 * rethrowing. Equality compares lists with IsEqualTo after an exact type check.
 * GetIntrinsicCameraPropertiesResponse carries one Profile of the same type.
 */
#region -- Using directives --
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
#endregion -- Using directives --


namespace Messages
{
	[Root]
	internal class IntrinsicItemList : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<Profile> _FocalPlane;

		public const ushort MessageCode = 6913;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public IntrinsicItemList()
		{
			_FocalPlane = new ItemList<Profile>();
		}

		public IntrinsicItemList(ItemList<Profile> @FocalPlane)
		{
			this._FocalPlane = @FocalPlane;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// Converts through ItemList's explicit conversions, so reading gives an array and
		/// assigning one replaces the stored list.
		/// </summary>
		public Profile[] Items
        {
			get{ return (Profile[])_FocalPlane; }
			set{ this._FocalPlane = (ItemList<Profile>)value; }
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
				// Fixed at 2 whatever the list holds.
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
            // One shared hash value for all instances keeps hashing consistent with the list-based
            // Equals.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Exact type match only; other types, including derived ones, go to base.Equals.
            if(obj.GetType() == typeof(IntrinsicItemList))
            {
                IntrinsicItemList event_ = (IntrinsicItemList) obj;
				
                if(!_FocalPlane.IsEqualTo(event_._FocalPlane)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(IntrinsicItemList event1, IntrinsicItemList event2)
        {            
            // Both sides null means equal; only the left null means unequal; otherwise Equals
            // returns false for a null right side.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(IntrinsicItemList event1, IntrinsicItemList event2)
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
				// ReadInto cannot see the current list through out, so the result never depends on
				// what the constructor stored.
				TypeCodes.ReadInto<ItemList<Profile>>(reader, out this._FocalPlane);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Faulted is recorded before the exception propagates to the caller.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
