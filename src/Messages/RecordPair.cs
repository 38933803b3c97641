using System;
using System.IO;

namespace Messages {
	/// <summary>Holds a profile and a span as one record.</summary>
	[Brimeto.Types.Data]
	internal class RecordPair: SerializableValue
	{
		private Profile first;
		private Span second;

		/// <summary>Type code of this record.</summary>
		public const ushort TypeCode = 6913;

		/// <summary>Constructs a new instance of <c>RecordPair</c>.</summary>
		public RecordPair()
		{
			this.first = new Profile();
			this.second = new Span();
		}
		
		/// <summary>Constructs a new instance of <c>RecordPair</c>.</summary>
		/// <param name="first">Specifies the <c>Profile</c>.</param>
		/// <param name="second">Specifies the <c>Span</c>.</param>
		public RecordPair(
			Profile first, 
			Span second
		)
		{
			this.first = first;
			this.second = second;
		}
		
		/// <summary>Accesses the profile.</summary>
		public Profile First
		{
			get
			{
				return this.first;
			}
			
			set
			{
				this.first = value;
			}
		}
		
		/// <summary>Accesses the span.</summary>
		public Span Second
		{
			get
			{
				return this.second;
			}
			
			set
			{
				this.second = value;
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
			// Every instance hashes to zero, so the hash never disagrees with the field-wise
			// Equals, even if a part is swapped after the record has been stored in a hash set.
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
			// Only an exact RecordPair type takes the field-wise path. A derived type falls
			// through to the base comparison.
			if ((Object.GetType() == typeof(RecordPair)) != false)
			{
				L_1 = 0;
			}
			else
			{
				L_1 = 1;
			}
			
			if (L_1 == 0)
			{
				RecordPair other = ((RecordPair)(Object));
				if (((this.first.Equals(other.first) == false) ? 0 : 1) == 0)
				{
					return false;
				}
				
				if (((this.second.Equals(other.second) == false) ? 0 : 1) == 0)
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
		public static System.Boolean operator == (RecordPair Object1, RecordPair Object2)
		{
			// Two null references compare equal. A null on the left only is unequal. Otherwise
			// Equals decides, and it returns false for a null right side.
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
		public static System.Boolean operator != (RecordPair Object1, RecordPair Object2)
		{
			return (Object1 == Object2) == false;
		}
		
		/// <summary>Serializes the record.</summary>
		/// <param name="Writer">Specifies the writer.</param>
		public override void Write(System.IO.BinaryWriter Writer)
		{
			try
			{
				// The byte layout is the profile followed by the span, with no length or type code
				// written here.
				this.first.Write(Writer);
				this.second.Write(Writer);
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
				// Fields are read in the same order Write emits them, profile then span. Swapping
				// either side alone misaligns every byte that follows in the stream.
				TypeCodes.ReadInstance<Profile>(Reader, out this.first);
				TypeCodes.ReadInstance<Span>(Reader, out this.second);
				// Loaded is set only after both parts have been read. A partial read never reports
				// success.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// On failure the record is marked Faulted before the exception continues upward.
				// Any part already read keeps its newly read value.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
