/*
 * Wraps a list of Layout items as an obsolete binary record with message code 6921. It mirrors
 * FocusItemListA in every value except the code and type. Write sends the list through its own
 * Write. Read swaps in a list from TypeCodes.ReadInto, then sets Kind to Loaded, or to Faulted
 * before rethrowing. Equality checks the exact type and then compares lists with IsEqualTo.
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
	internal class FocusItemListB : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<Layout> _NearPlaneIntersections;

		public const ushort MessageCode = 6921;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public FocusItemListB()
		{
			_NearPlaneIntersections = new ItemList<Layout>();
		}

		public FocusItemListB(ItemList<Layout> @NearPlaneIntersections)
		{
			this._NearPlaneIntersections = @NearPlaneIntersections;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public Layout[] Items
        {
			get{ return (Layout[])_NearPlaneIntersections; }
			// The setter converts the array into a new stored list through ItemList's explicit
			// conversion rather than changing the current one.
			set{ this._NearPlaneIntersections = (ItemList<Layout>)value; }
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
				// Stays 1 regardless of list length.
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
            // A shared constant hash for all instances, which can never contradict Equals.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Because the type must match exactly, a FocusItemListA with identical items falls
            // through to base.Equals.
            if(obj.GetType() == typeof(FocusItemListB))
            {
                FocusItemListB event_ = (FocusItemListB) obj;
				
                if(!_NearPlaneIntersections.IsEqualTo(event_._NearPlaneIntersections)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(FocusItemListB event1, FocusItemListB event2)
        {            
            // Null checks go through object so the overloaded == is not re-entered.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(FocusItemListB event1, FocusItemListB event2)
        {            
            return !(event1 == event2);
        }
		#endregion -- Operator overrides --

		#region -- Methods --		

        public override void Write(BinaryWriter writer)
        {
            try
            {
				this._NearPlaneIntersections.Write(writer); 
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
				// The parsed list arrives through out and replaces the field outright.
				TypeCodes.ReadInto<ItemList<Layout>>(reader, out this._NearPlaneIntersections);
                
                // Only reached once the list is fully read, so Loaded implies the read did not
                // throw.
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// The instance keeps a Faulted marker even though the exception also propagates.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
