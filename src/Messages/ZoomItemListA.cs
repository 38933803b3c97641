/*
 * Wraps a list of ScoreRangePair items as an obsolete binary record with message code 6916.
 * ZoomItemListB and ZoomItemListC share its element type, size and version and differ only in code
 * and type. Write delegates to the list's Write. Read replaces the list via TypeCodes.ReadInto,
 * then records Loaded, or Faulted before rethrowing. Equality requires the exact type and lists
 * that pass IsEqualTo.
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
	internal class ZoomItemListA : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<ScoreRangePair> _TargetLocations;

		public const ushort MessageCode = 6916;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public ZoomItemListA()
		{
			_TargetLocations = new ItemList<ScoreRangePair>();
		}

		public ZoomItemListA(ItemList<ScoreRangePair> @TargetLocations)
		{
			this._TargetLocations = @TargetLocations;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		public ScoreRangePair[] Items
        {
			// Casts through ItemList's explicit conversions in both directions, so assignment
			// replaces the stored list.
			get{ return (ScoreRangePair[])_TargetLocations; }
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
				// Fixed at 32 whatever the list holds.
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
            // One constant hash for every instance, which never disagrees with Equals.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // A ZoomItemListB or ZoomItemListC with the same items fails this exact-type test and
            // goes to base.Equals.
            if(obj.GetType() == typeof(ZoomItemListA))
            {
                ZoomItemListA event_ = (ZoomItemListA) obj;
				
                if(!_TargetLocations.IsEqualTo(event_._TargetLocations)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(ZoomItemListA event1, ZoomItemListA event2)
        {            
            // The casts to object make these true null checks instead of recursive operator calls.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(ZoomItemListA event1, ZoomItemListA event2)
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
				// The out parameter means the parsed list replaces the field outright.
				TypeCodes.ReadInto<ItemList<ScoreRangePair>>(reader, out this._TargetLocations);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Kind records the failed read on the instance before the exception propagates.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
