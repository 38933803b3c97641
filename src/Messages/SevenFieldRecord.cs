using System;
using System.IO;

namespace Messages {
	/// <summary>Record of six numeric values and a record pair.</summary>
	[Brimeto.Types.Data]
	internal class SevenFieldRecord: SerializableValue
	{
		private UInt16Value primary;
		private UInt16Value secondary;
		private Int16Value index1;
		private Int16Value index2;
		private UInt16Value tertiary;
		private UInt16Value quaternary;
		private RecordPair pair;

		/// <summary>Type code of this record.</summary>
		public const ushort TypeCode = 6927;

		/// <summary>Constructs a new instance of <c>SevenFieldRecord</c>.</summary>
		public SevenFieldRecord()
		{
			this.primary = new UInt16Value();
			this.secondary = new UInt16Value();
			this.index1 = new Int16Value();
			this.index2 = new Int16Value();
			this.tertiary = new UInt16Value();
			this.quaternary = new UInt16Value();
			this.pair = new RecordPair();
		}
		
		/// <summary>Constructs a new instance of <c>SevenFieldRecord</c>.</summary>
		/// <param name="primary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="secondary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="index1">Specifies the <c>Int16Value</c>.</param>
		/// <param name="index2">Specifies the <c>Int16Value</c>.</param>
		/// <param name="tertiary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="quaternary">Specifies the <c>UInt16Value</c>.</param>
		/// <param name="pair">Specifies the <c>RecordPair</c>.</param>
		public SevenFieldRecord(
			UInt16Value primary, 
			UInt16Value secondary, 
			Int16Value index1, 
			Int16Value index2, 
			UInt16Value tertiary, 
			UInt16Value quaternary, 
			RecordPair pair
		)
		{
			this.primary = primary;
			this.secondary = secondary;
			this.index1 = index1;
			this.index2 = index2;
			this.tertiary = tertiary;
			this.quaternary = quaternary;
			this.pair = pair;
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
			// Returning zero for all instances keeps equal records hashing alike, at the cost of
			// every record sharing one bucket.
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
			// Only an object whose runtime type is exactly SevenFieldRecord is compared field by
			// field. Anything else goes to the base comparison.
			if ((Object.GetType() == typeof(SevenFieldRecord)) != false)
			{
				L_1 = 0;
			}
			else
			{
				L_1 = 1;
			}
			
			if (L_1 == 0)
			{
				SevenFieldRecord other = ((SevenFieldRecord)(Object));
				// Fields are compared in serialization order, and the first mismatch ends the
				// comparison.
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
		public static System.Boolean operator == (SevenFieldRecord Object1, SevenFieldRecord Object2)
		{
			// Null on both sides is equal, and null on the left only is unequal. Otherwise Equals
			// handles the rest, including a null right side.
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
		public static System.Boolean operator != (SevenFieldRecord Object1, SevenFieldRecord Object2)
		{
			return (Object1 == Object2) == false;
		}
		
		/// <summary>Serializes the record.</summary>
		/// <param name="Writer">Specifies the writer.</param>
		public override void Write(System.IO.BinaryWriter Writer)
		{
			try
			{
				// Fields are written in declaration order with no separators, so the reader
				// depends entirely on position. The two signed fields sit third and fourth.
				this.primary.Write(Writer);
				this.secondary.Write(Writer);
				this.index1.Write(Writer);
				this.index2.Write(Writer);
				this.tertiary.Write(Writer);
				this.quaternary.Write(Writer);
				this.pair.Write(Writer);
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
				// The read order must mirror Write exactly. It is four unsigned and two signed
				// 16-bit values in the order primary, secondary, index1, index2, tertiary,
				// quaternary, followed by the pair. Reordering or inserting a field on one side
				// only shifts every later field.
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.primary);
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.secondary);
				TypeCodes.ReadInstance<Int16Value>(Reader, out this.index1);
				TypeCodes.ReadInstance<Int16Value>(Reader, out this.index2);
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.tertiary);
				TypeCodes.ReadInstance<UInt16Value>(Reader, out this.quaternary);
				// The nested pair is read through the same type-code reader, so it consumes its
				// profile and span in its own field order.
				TypeCodes.ReadInstance<RecordPair>(Reader, out this.pair);
				// Loaded is reached only when all seven fields have been read without an
				// exception.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// A failed read leaves the fields read so far replaced and the rest unchanged.
				// Kind marks the record Faulted so that mix is not treated as valid.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
