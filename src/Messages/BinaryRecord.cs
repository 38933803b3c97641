using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Abstract base class for binary records.
	/// </summary>
	/// <remarks>
	/// Do not derive from this class, not part of public API.
	/// </remarks>
	internal abstract class BinaryRecord : SerializableObject, IPacket, IRecordCodec
	{
		[Category("Static")]
		public abstract ushort WireId { get; }
		[Category("Static")]
		public abstract byte Version { get; }
		[Category("Static")]
		public abstract ushort PayloadSize { get; }
		
		public abstract void Read(BinaryReader reader, int length);
		public abstract void Write(BinaryWriter writer);

		protected BinaryRecord() {}
		
		/// <summary>
		/// Two records are equal if both are null or if Equals reports them equal.
		/// </summary>
		/// <param name="a"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		public static bool operator ==(BinaryRecord a, BinaryRecord b)
		{
			// Identity is compared first so that two nulls are equal and a single null never
			// reaches Equals.
			bool na = ReferenceEquals(a, null);
			bool nb = ReferenceEquals(b, null);
			// Equals is only called when both sides are non-null, so a null on either side never
			// throws here.
			return (na && nb) || (!na && !nb && a.Equals(b));
		}
		
		public static bool operator !=(BinaryRecord a, BinaryRecord b)
		{
			return !(a == b);
		}
		
		/// <summary>
		/// Every record hashes to 0, so the hash stays consistent with any Equals a derived record
		/// defines. The cost is that all records share one hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		
		/// <summary>
		/// Kept as an override so it pairs with GetHashCode. It still compares by reference until a
		/// derived record overrides it.
		/// </summary>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
		
		/// <summary>
		/// Load a record from a byte array.
		/// </summary>
		/// <param name="data">Where to get the data from.</param>
		/// <returns>The data that was read.</returns>
		public static T FromBytes<T>(byte[] data) where T : BinaryRecord, new()
		{
			var reader = new BinaryReader(new MemoryStream(data));
			var v = new T();
			v.Read(reader, data.Length);
			return v;
		}
	}
}
