/*
 * Wraps a list of MatchRegionRecord items as a binary record with message code 6914, and is marked
 * obsolete. Write passes the whole list to the list's own Write. Read replaces the list with one
 * produced by TypeCodes.ReadInto, then records Loaded or, on an exception, Faulted before
 * rethrowing. Equality compares list contents through IsEqualTo, and the == and != operators route
 * through Equals once the null cases are settled.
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
	internal class CorrectionItemList : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<MatchRegionRecord> _Measurements;

		public const ushort MessageCode = 6914;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public CorrectionItemList()
		{
			_Measurements = new ItemList<MatchRegionRecord>();
		}

		public CorrectionItemList(ItemList<MatchRegionRecord> @Measurements)
		{
			this._Measurements = @Measurements;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// Exposes the list as an array through ItemList's explicit conversions; the setter
		/// replaces the stored list instead of editing it.
		/// </summary>
		public MatchRegionRecord[] Items
        {
			get{ return (MatchRegionRecord[])_Measurements; }
			set{ this._Measurements = (ItemList<MatchRegionRecord>)value; }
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
				// A fixed 16, whatever number of items the list holds.
				return 16;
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
            // The same value for every instance, so any two instances that Equals treats as equal
            // share a hash code.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Only an object of exactly this type is compared by contents; anything else falls
            // through to base.Equals.
            if(obj.GetType() == typeof(CorrectionItemList))
            {
                CorrectionItemList event_ = (CorrectionItemList) obj;
				
                if(!_Measurements.IsEqualTo(event_._Measurements)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(CorrectionItemList event1, CorrectionItemList event2)
        {            
            // Two nulls are equal and a null left side alone is unequal; otherwise Equals decides,
            // which gives false for a null right side.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(CorrectionItemList event1, CorrectionItemList event2)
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
				// The list comes back through an out parameter, which cannot be read first, so
				// parsing never builds on the list the constructor made.
				TypeCodes.ReadInto<ItemList<MatchRegionRecord>>(reader, out this._Measurements);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Marked before the rethrow so the record shows it did not load even if the caller
				// catches the exception.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
