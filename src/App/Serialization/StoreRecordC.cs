/*
 * Holds three Bookmarks values and restores them from a BinaryReader, recording the outcome in the
 * inherited y field. It shares the fields, equality rules and Category of StoreRecordA and
 * StoreRecordB, and reads its fields in the order those two classes pass them to d in Serialize.
 */
using System;
using System.IO;

namespace App.Serialization
{
	[Obsolete]
	[Persistable]
	internal class StoreRecordC : SerializableBase
	{
		private Bookmarks primary;

		private Bookmarks secondary;

		private Bookmarks tertiary;

		/// <summary>
		/// Starting every field as new Bookmarks(0) keeps Equals safe on an instance that has not
		/// been deserialized.
		/// </summary>
		public StoreRecordC()
		{
			this.primary = new Bookmarks(0);
			this.secondary = new Bookmarks(0);
			this.tertiary = new Bookmarks(0);
		}

		public StoreRecordC(Bookmarks primary, Bookmarks secondary, Bookmarks tertiary)
		{
			this.primary = primary;
			this.secondary = secondary;
			this.tertiary = tertiary;
		}

		public Bookmarks Primary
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

		public Bookmarks Secondary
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

		public Bookmarks Tertiary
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

		public override ushort TypeId
		{
			get
			{
				return 6954;
			}
		}

		public override ushort Flags
		{
			get
			{
				return 1;
			}
		}

		public override byte Category
		{
			get
			{
				return 27;
			}
		}

		/// <summary>
		/// Returning one constant for all instances keeps the hash consistent with the field-wise
		/// Equals below.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			bool flag = obj == null;
			bool result;
			if (flag)
			{
				result = false;
			}
			else
			{
				// Only an object whose runtime type is exactly StoreRecordC gets the field
				// comparison; other types are left to base.Equals.
				bool flag2 = obj.GetType() != typeof(StoreRecordC);
				if (flag2)
				{
					result = base.Equals(obj);
				}
				else
				{
					StoreRecordC other = (StoreRecordC)obj;
					bool flag3 = !this.primary.Equals(other.primary);
					if (flag3)
					{
						result = false;
					}
					else
					{
						bool flag4 = !this.secondary.Equals(other.secondary);
						if (flag4)
						{
							result = false;
						}
						else
						{
							bool flag5 = !this.tertiary.Equals(other.tertiary);
							result = !flag5;
						}
					}
				}
			}
			return result;
		}

		public static bool operator ==(StoreRecordC left, StoreRecordC right)
		{
			bool flag = (object)left == null;
			bool result;
			if (flag)
			{
				bool flag2 = (object)right == null;
				if (flag2)
				{
					result = true;
					return result;
				}
			}
			result = ((object)left != null && left.Equals(right));
			return result;
		}

		public static bool operator !=(StoreRecordC left, StoreRecordC right)
		{
			return !(left == right);
		}

		/// <summary>
		/// The version argument is not consulted; the same three reads run for every version.
		/// </summary>
		public override void Deserialize(BinaryReader reader, int version)
		{
			try
			{
				// Each out argument writes straight into the field, so if a later read throws, the
				// fields already read keep their new values.
				ValueCodec.b<Bookmarks>(reader, out this.primary);
				ValueCodec.b<Bookmarks>(reader, out this.secondary);
				ValueCodec.b<Bookmarks>(reader, out this.tertiary);
				// y is set to Sentinel.b only once all three reads have returned.
				this.y = Sentinel.b;
			}
			catch (Exception)
			{
				// On any failure y becomes Sentinel.d before the exception is rethrown unchanged
				// to the caller.
				this.y = Sentinel.d;
				throw;
			}
		}
	}
}
