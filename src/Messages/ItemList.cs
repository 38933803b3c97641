using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Messages
{
	/// <summary>
	/// List of values written as a UInt32 element count followed by each element. Elements that are
	/// not packets are created but neither read nor written.
	/// </summary>
	/// <typeparam name="T">The element type.</typeparam>
	[TypeConverter(typeof(TypeConverter))]
	internal class ItemList<T> : List<T>, IPacket where T : class, new()
	{
		private PacketKind kind;

		public ItemList()
		{
		}

		public ItemList(T[] values) : base(values == null ? 0 : values.Length)
		{
			if (values != null)
			{
				AddRange(values);
			}
		}

		[Browsable(false)]
		public PacketKind Kind
		{
			get { return kind; }
			protected set { kind = value; }
		}

		[Browsable(false)]
		public bool IsValid
		{
			get { return Kind == PacketKind.Loaded; }
		}

		/// <summary>
		/// Reads the element count and then that many elements; a failure sets Faulted and rethrows.
		/// </summary>
		public void Read(BinaryReader reader, int size)
		{
			try
			{
				int count = (int)UInt32Value.Read(reader);
				if (count < 0)
				{
					throw new ArgumentOutOfRangeException("reader", "The element count read from the stream is out of range.");
				}
				for (int i = 0; i < count; i++)
				{
					T element = new T();
					IPacket packet = element as IPacket;
					if (packet != null)
					{
						packet.Read(reader, 1);
					}
					Add(element);
				}
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}

		/// <summary>
		/// Writes the count of elements that are not null and then each of them; null elements are skipped.
		/// </summary>
		public void Write(BinaryWriter writer)
		{
			writer.Write((uint)this.Count(e => e != null));
			foreach (T element in this)
			{
				IPacket packet = element as IPacket;
				if (packet != null)
				{
					packet.Write(writer);
				}
			}
		}

		/// <summary>
		/// Element-wise equality against another list; a null list is never equal.
		/// </summary>
		public bool IsEqualTo(ItemList<T> other)
		{
			if (other == null)
			{
				return false;
			}
			return this.SequenceEqual(other);
		}

		public static explicit operator T[](ItemList<T> other)
		{
			return other == null ? null : other.ToArray();
		}

		public static explicit operator ItemList<T>(T[] other)
		{
			return other == null ? null : new ItemList<T>(other);
		}
	}
}
