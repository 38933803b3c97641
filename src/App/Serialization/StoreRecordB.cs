/*
 * Same layout as StoreRecordA (three Bookmarks fields, pairwise Equals, null-aware operators,
 * serialization of the fields in a fixed order), differing only in the TypeId it reports. Category
 * and Flags match StoreRecordA.
 */
using System;
using System.IO;

namespace App.Serialization
{
	[Obsolete]
	[Persistable]
	internal class StoreRecordB : SerializableBase
	{
		private Bookmarks primary;

		private Bookmarks secondary;

		private Bookmarks tertiary;

		/// <summary>
		/// New Bookmarks(0) in every slot keeps the fields non-null for Equals and Serialize; the
		/// three-argument constructor and the setters do no null check.
		/// </summary>
		public StoreRecordB()
		{
			this.primary = new Bookmarks(0);
			this.secondary = new Bookmarks(0);
			this.tertiary = new Bookmarks(0);
		}

		public StoreRecordB(Bookmarks primary, Bookmarks secondary, Bookmarks tertiary)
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

		/// <summary>
		/// The only value that sets this type apart from StoreRecordA, which reports 6952.
		/// </summary>
		public override ushort TypeId
		{
			get
			{
				return 6953;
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
				// An exact type match is required; anything else, derived types included, is
				// decided by base.Equals.
				bool flag2 = obj.GetType() != typeof(StoreRecordB);
				if (flag2)
				{
					result = base.Equals(obj);
				}
				else
				{
					StoreRecordB other = (StoreRecordB)obj;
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

		public static bool operator ==(StoreRecordB left, StoreRecordB right)
		{
			// Two null references are equal; a null left with a non-null right falls through to
			// the last expression and yields false, and a non-null left defers to Equals, which
			// returns false for a null right.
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

		public static bool operator !=(StoreRecordB left, StoreRecordB right)
		{
			return !(left == right);
		}

		public override void Serialize(BinaryWriter writer)
		{
			try
			{
				// Output order is primary, secondary, tertiary.
				this.primary.d(writer);
				this.secondary.d(writer);
				this.tertiary.d(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
	}
}
