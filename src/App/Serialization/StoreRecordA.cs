/*
 * Holds three Bookmarks values and writes them out through the SerializableBase overrides,
 * alongside fixed TypeId, Flags and Category values. Equals compares the three fields pairwise,
 * and the == and != operators go through it so null operands are settled before any field is
 * touched.
 */
using System;
using System.IO;

namespace App.Serialization
{
	[Obsolete]
	[Persistable]
	internal class StoreRecordA : SerializableBase
	{
		private Bookmarks primary;

		private Bookmarks secondary;

		private Bookmarks tertiary;

		/// <summary>
		/// Every field starts as a new Bookmarks(0), so Equals and Serialize can dereference all
		/// three; the other constructor and the setters store whatever they receive, null included.
		/// </summary>
		public StoreRecordA()
		{
			this.primary = new Bookmarks(0);
			this.secondary = new Bookmarks(0);
			this.tertiary = new Bookmarks(0);
		}

		public StoreRecordA(Bookmarks primary, Bookmarks secondary, Bookmarks tertiary)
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
				return 6952;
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
		/// A constant hash stays consistent with Equals whatever the field values, because any two
		/// equal records yield the same code.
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
				// The test is on the exact runtime type, so an instance of a derived class goes to
				// base.Equals rather than the field comparison.
				bool flag2 = obj.GetType() != typeof(StoreRecordA);
				if (flag2)
				{
					result = base.Equals(obj);
				}
				else
				{
					StoreRecordA other = (StoreRecordA)obj;
					// A null field on this instance makes the call throw NullReferenceException; a
					// null field on the other record is simply passed in as the argument.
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

		public static bool operator ==(StoreRecordA left, StoreRecordA right)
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

		public static bool operator !=(StoreRecordA left, StoreRecordA right)
		{
			return !(left == right);
		}

		public override void Serialize(BinaryWriter writer)
		{
			// The writer is handed to primary, secondary and tertiary in that order, which any
			// reader must follow.
			try
			{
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
