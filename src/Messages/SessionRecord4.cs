/*
 * Pairs a ModeSwitch value with a start and end double, serialized as the enum followed by the two
 * doubles. Read must take the fields in the same order Write emits them, or start and end would be
 * read from the wrong bytes. Success sets Kind to Loaded; any failure sets Faulted and rethrows.
 * Equality is field by field, and only for exact instances of this class.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class SessionRecord4 : SerializableValue
	{
		private ModeSwitch id;

		private DoubleValue start;

		private DoubleValue end;

		public const ushort TypeCode = 16198;

		public SessionRecord4()
		{
			// A fresh record starts switched Off, with new start and end values.
			this.id = ModeSwitch.Off;
			this.start = new DoubleValue();
			this.end = new DoubleValue();
		}

		public SessionRecord4(ModeSwitch id, DoubleValue start, DoubleValue end)
		{
			this.id = id;
			this.start = start;
			this.end = end;
		}

		public ModeSwitch Id
		{
			get
			{
				return this.id;
			}
			set
			{
				this.id = value;
			}
		}

		public DoubleValue Start
		{
			get
			{
				return this.start;
			}
			set
			{
				this.start = value;
			}
		}

		public DoubleValue End
		{
			get
			{
				return this.end;
			}
			set
			{
				this.end = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TypeCode;
			}
		}

		/// <summary>
		/// All instances share one hash code, which keeps hashing consistent with Equals while the
		/// fields remain mutable.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(SessionRecord4))
			{
				SessionRecord4 other = (SessionRecord4)obj;
				if (!this.id.Equals(other.id))
				{
					return false;
				}
				if (!this.start.Equals(other.start))
				{
					return false;
				}
				if (!this.end.Equals(other.end))
				{
					return false;
				}
				return true;
			}
			// Non-null objects of any other exact type, subclasses included, use the base
			// comparison.
			return base.Equals(obj);
		}

		public static bool operator ==(SessionRecord4 left, SessionRecord4 right)
		{
			// Casting to object avoids recursing into this operator. Two nulls compare equal, and
			// null against a record does not.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(SessionRecord4 left, SessionRecord4 right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<ModeSwitch>(this.id, writer);
				this.start.Write(writer);
				this.end.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.id = (ModeSwitch)SerializableObject.ReadEnum<ModeSwitch>(reader);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.start);
				TypeCodes.ReadInstance<DoubleValue>(reader, out this.end);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
