/*
 * Wraps a list of ScoreRangePair items as an obsolete binary record with message code 6917, the
 * middle one of three matching zoom lists. Write hands the list to its own Write. Read takes a
 * fresh list from TypeCodes.ReadInto and sets Kind to Loaded, or to Faulted before rethrowing.
 * Equals checks the exact type and then compares lists with IsEqualTo, and the operators route
 * through Equals once nulls are settled.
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
	internal class ZoomItemListB : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<ScoreRangePair> _TargetLocations;

		public const ushort MessageCode = 6917;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public ZoomItemListB()
		{
			_TargetLocations = new ItemList<ScoreRangePair>();
		}

		public ZoomItemListB(ItemList<ScoreRangePair> @TargetLocations)
		{
			this._TargetLocations = @TargetLocations;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public ScoreRangePair[] Items
        {
			get{ return (ScoreRangePair[])_TargetLocations; }
			// The getter and setter convert through ItemList's explicit conversions; setting
			// replaces the list rather than editing it.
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
				// A constant 32, unrelated to how many items are stored.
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
            // Shared by every instance, so equal instances always hash alike.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // An exact type match is required, so the other zoom lists never compare equal to this
            // one here.
            if(obj.GetType() == typeof(ZoomItemListB))
            {
                ZoomItemListB event_ = (ZoomItemListB) obj;
				
                if(!_TargetLocations.IsEqualTo(event_._TargetLocations)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ZoomItemListB event1, ZoomItemListB event2)
        {            
            // Null on both sides is equal, null only on the left is unequal; Equals handles the
            // rest, including a null right side.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(ZoomItemListB event1, ZoomItemListB event2)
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
				// ReadInto assigns through out, so earlier list contents play no part in the
				// result.
				TypeCodes.ReadInto<ItemList<ScoreRangePair>>(reader, out this._TargetLocations);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Recorded before the rethrow so the instance itself shows the read failed.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
