/*
 * Wraps a list of ScoreRangePair items as an obsolete binary record with message code 6918,
 * alongside ZoomItemListA and ZoomItemListB, which share its layout. Write emits the list through
 * its own Write. Read replaces it with TypeCodes.ReadInto, then marks Kind as Loaded, or as
 * Faulted before rethrowing. Two instances are equal only when the exact types match and their
 * lists pass IsEqualTo.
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
	internal class ZoomItemListC : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<ScoreRangePair> _TargetLocations;

		public const ushort MessageCode = 6918;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public ZoomItemListC()
		{
			_TargetLocations = new ItemList<ScoreRangePair>();
		}

		public ZoomItemListC(ItemList<ScoreRangePair> @TargetLocations)
		{
			this._TargetLocations = @TargetLocations;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public ScoreRangePair[] Items
        {
			get{ return (ScoreRangePair[])_TargetLocations; }
			// Array access through ItemList's explicit conversions; assigning an array installs a
			// new list in place of the old one.
			set{ this._TargetLocations = (ItemList<ScoreRangePair>)value; }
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
				// Stays 32 no matter the number of items.
				return 32;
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
            // A single hash value for all instances keeps hashing consistent with the list-based
            // Equals.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Only an exact ZoomItemListC compares by contents; any other type, including its
            // sibling lists, goes to base.Equals.
            if(obj.GetType() == typeof(ZoomItemListC))
            {
                ZoomItemListC event_ = (ZoomItemListC) obj;
				
                if(!_TargetLocations.IsEqualTo(event_._TargetLocations)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ZoomItemListC event1, ZoomItemListC event2)
        {            
            // Object casts make these plain reference checks, so the operator does not recurse.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(ZoomItemListC event1, ZoomItemListC event2)
        {            
            return !(event1 == event2);
        }
		#endregion -- Operator overrides --

		#region -- Methods --		

        public override void Write(BinaryWriter writer)
        {
            try
            {
				this._TargetLocations.Write(writer); 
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
				// The list is replaced through out and never merged with the previous one.
				TypeCodes.ReadInto<ItemList<ScoreRangePair>>(reader, out this._TargetLocations);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Faulted is set before the rethrow so callers that catch the exception can still
				// see the failed read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
