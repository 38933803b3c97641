using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Abstract base class that holds a value, but which doesn't know how to load or save it.
	/// </summary>
	/// <remarks>
	/// Do not derive from this class, not part of public API.
	/// </remarks>
	internal abstract class ValueWrapper : SerializableObject, IPacket, IPeerInfo
	{
		/// <summary>
		/// Backing field for Value. It may be null, and it is left null by the parameterless
		/// constructor.
		/// </summary>
		protected object boxedValue;
		
		[Browsable(false)]
		[DefaultValue(false)]
		public abstract bool IsDefault { get; }

		[Browsable(false)]
		[Category("Static")]
		public abstract SelectionMode Address { get; }
		
		[Category("Static")]
		public abstract byte Port { get; }
		
		[Category("Static")]
		public abstract string Label { get; }
		
		[Category("Static")]
		public abstract byte Level { get; }
		
		/// <summary>
		/// Value contained in this instance.
		/// </summary>
		[Browsable(false)]
		public object Value
		{
			get { return boxedValue; }
			set { boxedValue = value; }
		}
		
		/// <summary>
		/// Constructor for default values.
		/// </summary>
		public ValueWrapper() {}
		
		/// <summary>
		/// Constructor for a given value.
		/// </summary>
		/// <param name="value">The value.</param>
		public ValueWrapper(object value) {boxedValue = value;}
		
		/// <summary>
		/// Reports only the runtime type name, never the held value.
		/// </summary>
		public override string ToString()
		{
			return GetType().Name;
		}
		
		/// <summary>
		/// Same null rule as the record operators: two nulls are equal, and a null on one side only
		/// is never passed to Equals.
		/// </summary>
		public static bool operator ==(ValueWrapper a, ValueWrapper b)
		{
			bool na = ReferenceEquals(a, null);
			bool nb = ReferenceEquals(b, null);
			return (na && nb) || (!na && !nb && a.Equals(b));
		}
		
		public static bool operator !=(ValueWrapper a, ValueWrapper b)
		{
			return !(a == b);
		}
		
		/// <summary>
		/// All wrappers hash to 0, which keeps the hash consistent with any Equals a subclass
		/// supplies.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
		
		/// <summary>
		/// Does nothing here, so a wrapper that does not override it consumes no bytes from the
		/// reader.
		/// </summary>
		public virtual void Read(BinaryReader reader, int length)
		{
		}
		
		/// <summary>
		/// Writes nothing unless a subclass overrides it.
		/// </summary>
		public virtual void Write(BinaryWriter writer)
		{}
	}
}
