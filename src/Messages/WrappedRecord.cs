using System;
using System.IO;

namespace Messages {
	/// <summary>Wraps a single layout record.</summary>
	[Brimeto.Types.Data]
	internal class WrappedRecord: SerializableValue
	{
		private Layout inner;

		/// <summary>Type code of this record.</summary>
		public const ushort TypeCode = 6929;

		/// <summary>Constructs a new instance of <c>WrappedRecord</c>.</summary>
		public WrappedRecord()
		{
			this.inner = new Layout();
		}
		
		/// <summary>Constructs a new instance of <c>WrappedRecord</c>.</summary>
		/// <param name="inner">Specifies the <c>Layout</c>.</param>
		public WrappedRecord(
			Layout inner
		)
		{
			this.inner = inner;
		}
		
		/// <summary>Accesses the layout.</summary>
		public Layout Inner
		{
			get
			{
				return this.inner;
			}
			
			set
			{
				this.inner = value;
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
			// A constant hash keeps hashing consistent with Equals no matter how the layout
			// changes after insertion into a hashed collection.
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
			// An exact type match is required. Subclasses are compared by the base implementation
			// instead.
			if ((Object.GetType() == typeof(WrappedRecord)) != false)
			{
				L_1 = 0;
			}
			else
			{
				L_1 = 1;
			}
			
			if (L_1 == 0)
			{
				WrappedRecord other = ((WrappedRecord)(Object));
				if (((this.inner.Equals(other.inner) == false) ? 0 : 1) == 0)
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
		public static System.Boolean operator == (WrappedRecord Object1, WrappedRecord Object2)
		{
			// Both null gives true, and a null left side alone gives false. In all other cases the
			// comparison is delegated to Equals.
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
		public static System.Boolean operator != (WrappedRecord Object1, WrappedRecord Object2)
		{
			return (Object1 == Object2) == false;
		}
		
		/// <summary>Serializes the record.</summary>
		/// <param name="Writer">Specifies the writer.</param>
		public override void Write(System.IO.BinaryWriter Writer)
		{
			try
			{
				this.inner.Write(Writer);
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
				// The layout is the only content, so this record's bytes are exactly the layout's
				// bytes as written by Write.
				TypeCodes.ReadInstance<Layout>(Reader, out this.inner);
				// Loaded is set only once the layout has been read completely.
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				// Faulted is recorded before the original exception is rethrown, so callers can
				// inspect the record state after a failed read.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
