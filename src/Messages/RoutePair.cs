/*
 * Serializes a record of a 16-bit location and a 32-bit size. Write emits location then size and
 * Read reads them back in that order; reordering either side breaks round trips. Equality is field
 * by field, and Read records success or failure in Kind.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class RoutePair : SerializableValue
	{
		public const ushort Code = 48856;

		/// <summary>
		/// Gives each field a new empty value so the record can be written at once.
		/// </summary>
		public RoutePair()
		{
			this.location = new UInt16Value();
			this.size = new UInt32Value();
		}

		public RoutePair(UInt16Value location, UInt32Value size)
		{
			this.location = location;
			this.size = size;
		}

		public UInt16Value Location
		{
			get
			{
				return this.location;
			}
			set
			{
				this.location = value;
			}
		}

		public UInt32Value Size
		{
			get
			{
				return this.size;
			}
			set
			{
				this.size = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return RoutePair.Code;
			}
		}

		/// <summary>
		/// Same hash for every record, so all records that are equal by field values also hash
		/// equally.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Location is compared before size; the first mismatch returns false without checking
		/// size. Only exact RoutePair instances take this path; other types fall to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				Type type = obj.GetType();
				bool flag = type == typeof(RoutePair);
				if (flag)
				{
					RoutePair other = (RoutePair)obj;
					bool flag2 = !this.location.Equals(other.location);
					if (flag2)
					{
						result = false;
					}
					else
					{
						bool flag3 = !this.size.Equals(other.size);
						if (flag3)
						{
							result = false;
						}
						else
						{
							result = true;
						}
					}
				}
				else
				{
					result = base.Equals(obj);
				}
			}
			return result;
		}

		/// <summary>
		/// The null checks use object casts so this operator does not call itself.
		/// </summary>
		public static bool operator ==(RoutePair a, RoutePair b)
		{
			bool flag = (object)a == null;
			bool result;
			if (flag)
			{
				bool flag2 = (object)b == null;
				if (flag2)
				{
					result = true;
					return result;
				}
			}
			bool flag3 = (object)a == null;
			if (flag3)
			{
				result = false;
			}
			else
			{
				result = a.Equals(b);
			}
			return result;
		}

		public static bool operator !=(RoutePair a, RoutePair b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Location is written first, then size, which defines the byte order of the record.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.location.Write(writer);
				this.size.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Fields are replaced one by one; if size fails to read, location already holds its new
		/// value and Kind is Faulted before the exception propagates.
		/// </summary>
		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.location);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.size);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		private UInt16Value location;

		private UInt32Value size;
	}
}
