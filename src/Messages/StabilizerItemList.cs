/*
 * Wraps a list of Span items as an obsolete binary record with message code 6919. Write delegates
 * to the list's Write. Read swaps in a list parsed by TypeCodes.ReadInto and sets Kind to Loaded,
 * or to Faulted before rethrowing. Equality demands the exact type and lists that pass IsEqualTo.
 * The == and != operators deal with null sides first.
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
	internal class StabilizerItemList : BinaryRecord
	{
		#region -- Private data members --

		private ItemList<Span> _ExitPupils;

		public const ushort MessageCode = 6919;

		#endregion -- Private data members --
		
		#region -- Constructors and destructors --
		
		public StabilizerItemList()
		{
			_ExitPupils = new ItemList<Span>();
		}

		public StabilizerItemList(ItemList<Span> @ExitPupils)
		{
			this._ExitPupils = @ExitPupils;
		}
		
		#endregion -- Constructors and destructors --

		#region -- Public properties --

		/// <summary>
		/// Exposes the list as an array through ItemList's explicit conversions; the setter
		/// replaces the list as a whole.
		/// </summary>
		public Span[] Items
        {
			get{ return (Span[])_ExitPupils; }
			set{ this._ExitPupils = (ItemList<Span>)value; }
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
				// Always 1, whatever the list length.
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
            // All instances share one hash value, which keeps hashing consistent with Equals.
            return 0;
        }

		public override bool Equals(Object obj)
        {
            if(null == obj) return false;
            // Only an exact StabilizerItemList is compared by its list; other objects go to
            // base.Equals.
            if(obj.GetType() == typeof(StabilizerItemList))
            {
                StabilizerItemList event_ = (StabilizerItemList) obj;
				
                if(!_ExitPupils.IsEqualTo(event_._ExitPupils)) return false;
                return true;
            }
            return base.Equals(obj);
        }

        public static bool operator ==(StabilizerItemList event1, StabilizerItemList event2)
        {            
            // Two nulls are equal and a lone null left side is not; otherwise Equals decides and
            // rejects a null right side.
            if( (null == (object)event1) && (null == (object)event2) ) return true;
            if(null == (object)event1) return false;
            return event1.Equals(event2);
        }

        public static bool operator !=(StabilizerItemList event1, StabilizerItemList event2)
        {            
            return !(event1 == event2);
        }
		#endregion -- Operator overrides --

		#region -- Methods --		

        public override void Write(BinaryWriter writer)
        {
            try
            {
				this._ExitPupils.Write(writer); 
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
				// Reassigned through out, so the parsed list never builds on the one from the
				// constructor.
				TypeCodes.ReadInto<ItemList<Span>>(reader, out this._ExitPupils);
                
                this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Faulted is stored before rethrowing so the instance keeps a record of the
				// failure.
				this.Kind = PacketKind.Faulted;
				throw;
			}
        }
		#endregion -- Methods --
	}
}
