using System;
using System.IO;

namespace Messages {
	/// <summary>Record of six numeric values and four nested records.</summary>
	[System.Obsolete]
	[Brimeto.Types.Data]
	internal class TenFieldRecord: SerializableValue
	{
		private UInt16Value primary;
		private UInt16Value secondary;
		private Int16Value index1;
		private Int16Value index2;
		private UInt16Value tertiary;
		private UInt16Value quaternary;
		private RecordPair pair;
		private FixRecord extra;
		private FlashRangeMessage meta;
		private WrappedRecord wrapped;

		/// <summary>Type code of this record.</summary>
		public const ushort TypeCode = 6926;

		/// <summary>Constructs a new instance of <c>TenFieldRecord</c>.</summary>
		public TenFieldRecord()
		{
			this.primary = new UInt16Value();
			this.secondary = new UInt16Value();
			this.index1 = new Int16Value();
			this.index2 = new Int16Value();
			this.tertiary = new UInt16Value();
			this.quaternary = new UInt16Value();
			this.pair = new RecordPair();
			this.extra = new FixRecord();
			this.meta = new FlashRangeMessage();
			this.wrapped = new WrappedRecord();
		}
		
		/// <summary>Constructs a new instance of <c>TenFieldRecord</c>.</summary>
		/// <param name="primary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="secondary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="index1">Specifies the <c>Int16Value</c>.</param>
		/// <param name="index2">Specifies the <c>Int16Value</c>.</param>
		/// <param name="tertiary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="quaternary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="pair">Specifies the <c>RecordPair</c>.</param>
		/// <param name="extra">Specifies the <c>FixRecord</c>.</param>
		/// <param name="meta">Specifies the <c>FlashRangeMessage</c>.</param>
		/// <param name="wrapped">Specifies the <c>WrappedRecord</c>.</param>
		public TenFieldRecord(
			UInt16Value primary, 
			UInt16Value secondary, 
			Int16Value index1, 
			Int16Value index2, 
			UInt16Value tertiary, 
			UInt16Value quaternary, 
			RecordPair pair, 
			FixRecord extra, 
			FlashRangeMessage meta, 
			WrappedRecord wrapped
		)
		{
			this.primary = primary;
			this.secondary = secondary;
			this.index1 = index1;
			this.index2 = index2;
			this.tertiary = tertiary;
			this.quaternary = quaternary;
			this.pair = pair;
			this.extra = extra;
			this.meta = meta;
			this.wrapped = wrapped;
		}
		
		/// <summary>Accesses the primary value.</summary>
		public UInt16Value Primary
		{
			get
			{
				return this.primary;
			}
			
			set
			{
				this.primary = value;
			}
		}
		
		/// <summary>Accesses the secondary value.</summary>
		public UInt16Value Secondary
		{
			get
			{
				return this.secondary;
			}
			
			set
			{
				this.secondary = value;
			}
		}
		
		/// <summary>Accesses the first index.</summary>
		public Int16Value Index1
		{
			get
			{
				return this.index1;
			}
			
			set
			{
				this.index1 = value;
			}
		}
		
		/// <summary>Accesses the second index.</summary>
		public Int16Value Index2
		{
			get
			{
				return this.index2;
			}
			
			set
			{
				this.index2 = value;
			}
		}
		
		/// <summary>Accesses the tertiary value.</summary>
		public UInt16Value Tertiary
		{
			get
			{
				return this.tertiary;
			}
			
			set
			{
				this.tertiary = value;
			}
		}
		
		/// <summary>Accesses the quaternary value.</summary>
		public UInt16Value Quaternary
		{
			get
			{
				return this.quaternary;
			}
			
			set
			{
				this.quaternary = value;
			}
		}
		
		/// <summary>Accesses the record pair.</summary>
		public RecordPair Pair
		{
			get
			{
				return this.pair;
			}
			
			set
			{
				this.pair = value;
			}
		}
		
		/// <summary>Accesses the fix record.</summary>
		public FixRecord Extra
		{
			get
			{
				return this.extra;
			}
			
			set
			{
				this.extra = value;
			}
		}
		
		/// <summary>Accesses the flash range message.</summary>
		public FlashRangeMessage Meta
		{
			get
			{
				return this.meta;
			}
			
			set
			{
				this.meta = value;
			}
		}
		
		/// <summary>Accesses the wrapped record.</summary>
		public WrappedRecord Wrapped
		{
			get
			{
				return this.wrapped;
			}
			
			set
			{
				this.wrapped = value;
			}
		}
		
		/// <summary>Returns the type code.</summary>
		public override System.UInt16 TypeId
		{
			get
			{
				return TypeCode;
			}
		}
		
		/// <summary>Returns the hash code of this instance.</summary>
		public override System.Int32 GetHashCode()
		{
			// A constant hash stays consistent with the ten-field Equals regardless of later field
			// changes.
			return 0;
		}
		
		/// <summary>Compares an object with this instance.</summary>
		/// <param name="Object">Specifies the object to compare.</param>
		public override System.Boolean Equals(System.Object Object)
		{
			if (((Object == null) ? 0 : 1) == 0)
			{
				return false;
			}
			
			int L_1;
			// Field-wise comparison applies only when the runtime type is exactly TenFieldRecord.
			// Derived types use the base comparison.
			if ((Object.GetType() == typeof(TenFieldRecord)) != false)
			{
				L_1 = 0;
			}
			else
			{
				L_1 = 1;
			}
			
			if (L_1 == 0)
			{
				TenFieldRecord other = ((TenFieldRecord)(Object));
				// Each of the ten fields must compare equal. The check stops at the first
				// difference, in serialization order.
				if (((this.primary.Equals(other.primary) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.secondary.Equals(other.secondary) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.index1.Equals(other.index1) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.index2.Equals(other.index2) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.tertiary.Equals(other.tertiary) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.quaternary.Equals(other.quaternary) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.pair.Equals(other.pair) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.extra.Equals(other.extra) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.meta.Equals(other.meta) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.wrapped.Equals(other.wrapped) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				return true;
			}
			else
			{
				return base.Equals(Object);
			}
		}
		
		/// <summary>Compares two objects.</summary>
		/// <param name="Object1">Specifies the object 1.</param>
		/// <param name="Object2">Specifies the object 2.</param>
		public static System.Boolean operator == (TenFieldRecord Object1, TenFieldRecord Object2)
		{
			// Both null is equal, and a left-only null is unequal. A non-null left delegates to
			// Equals, which rejects a null right side.
			if (((((object)Object1) == null) ? 0 : 1) == 0)
			{
				if (((((object)Object2) == null) ? 0 : 1) == 0)
				{
					return true;
				}
			}
			
			if (((((object)Object1) == null) ? 0 : 1) == 0)
			{
				return false;
			}
			
			return Object1.Equals(Object2);
		}
		
		/// <summary>Compares two objects.</summary>
		/// <param name="Object1">Specifies the object 1.</param>
		/// <param name="Object2">Specifies the object 2.</param>
		public static System.Boolean operator != (TenFieldRecord Object1, TenFieldRecord Object2)
		{
			return (Object1 == Object2) == false;
		}
		
		/// <summary>Serializes the record.</summary>
		/// <param name="Writer">Specifies the writer.</param>
		public override void Write(System.IO.BinaryWriter Writer)
		{
			try
			{
				// The write order defines the wire layout. The first seven fields match
				// SevenFieldRecord exactly, and the three extra nested records are appended after
				// the pair.
				this.primary.Write(Writer);
				this.secondary.Write(Writer);
				this.index1.Write(Writer);
				this.index2.Write(Writer);
				this.tertiary.Write(Writer);
				this.quaternary.Write(Writer);
				this.pair.Write(Writer);
				this.extra.Write(Writer);
				this.meta.Write(Writer);
				this.wrapped.Write(Writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>Deserializes the record.</summary>
		/// <param name="Reader">Specifies the reader.</param>
		/// <param name="Length">Specifies the length.</param>
		public override void Read(System.IO.BinaryReader Reader, System.Int32 Length)
		{
			try
			{
				// The read sequence must match Write one to one. It is the same six numeric fields
				// and pair as SevenFieldRecord, followed by the fix record, the flash range
				// message and the wrapped record. Any change on one side shifts all later fields.
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.primary);
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.secondary);
				TypeCodes.ReadInstance<Int16Value>(Reader, out this.index1);
				TypeCodes.ReadInstance<Int16Value>(Reader, out this.index2);
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.tertiary);
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.quaternary);
				TypeCodes.ReadInstance<RecordPair>(Reader, out this.pair);
				TypeCodes.ReadInstance<FixRecord>(Reader, out this.extra);
				TypeCodes.ReadInstance<FlashRangeMessage>(Reader, out this.meta);
				// The wrapped record is read last, so a short or malformed stream usually surfaces
				// as an exception from one of the final nested reads.
				TypeCodes.ReadInstance<WrappedRecord>(Reader, out this.wrapped);
				// Loaded is set only after all ten fields have been read.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure Kind becomes Faulted and the exception is rethrown. Fields read
				// before the failure keep their new values.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
