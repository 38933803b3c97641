/*
 * Wraps a list of Layout items as an obsolete binary record with message code 6920. Write
 * delegates to the list's Write, and Read replaces the list through TypeCodes.ReadInto, setting
 * Kind to Loaded or, on an exception, Faulted before rethrowing. FocusItemListB has the same
 * element type, size and version; only the message code and the exact type checked in Equals tell
 * the two apart. Equality compares lists with IsEqualTo.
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
	internal class FocusItemListA : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<Layout> _NearPlaneIntersections;

		public const ushort MessageCode = 6920;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public FocusItemListA()
		{
			_NearPlaneIntersections = new ItemList<Layout>();
		}

		public FocusItemListA(ItemList<Layout> @NearPlaneIntersections)
		{
			this._NearPlaneIntersections = @NearPlaneIntersections;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// Converts to and from a plain array via ItemList's explicit conversions, so setting it
		/// swaps the whole list.
		/// </summary>
		public Layout[] Items
        {
			get{ return (Layout[])_NearPlaneIntersections; }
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
				// Always 1, no matter how many Layout items are stored.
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
            // Every instance hashes alike, so the hash never disagrees with the content-based
            // Equals.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Only an exact FocusItemListA is compared by contents, so a FocusItemListB holding
            // the same items is not equal here.
            if(obj.GetType() == typeof(FocusItemListA))
            {
                FocusItemListA event_ = (FocusItemListA) obj;
				
                if(!_NearPlaneIntersections.IsEqualTo(event_._NearPlaneIntersections)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(FocusItemListA event1, FocusItemListA event2)
        {            
            // Both null gives true; only the left being null gives false; everything else goes to
            // Equals, which rejects a null right side.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(FocusItemListA event1, FocusItemListA event2)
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
				// The out parameter means the field is reassigned wholesale, not merged with
				// earlier contents.
				TypeCodes.ReadInto<ItemList<Layout>>(reader, out this._NearPlaneIntersections);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Set before the rethrow so the failure stays visible on the instance itself.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
