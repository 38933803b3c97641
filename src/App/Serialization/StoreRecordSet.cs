/*
 * Groups five SerialNode values that are written and read back in one fixed order through the
 * SerializableBase overrides, tagging the outcome of a read in the inherited y field. Equals
 * compares the five fields in turn and stops at the first mismatch; the == and != operators handle
 * null references and otherwise defer to Equals. TypeId, Flags and Category are constants; its
 * Flags value is 64, where StoreRecordA, StoreRecordB and StoreRecordC return 1.
 */
using System;
using System.IO;

namespace App.Serialization
{
	[Persistable]
	internal class StoreRecordSet : SerializableBase
	{
		private SerialNode primary;

		private SerialNode second;

		private SerialNode third;

		private SerialNode fourth;

		private SerialNode fifth;

		/// <summary>
		/// Each field gets its own new SerialNode, so no two fields share an instance and all are
		/// non-null; the five-argument constructor and the setters store their arguments unchecked.
		/// </summary>
		public StoreRecordSet()
		{
			this.primary = new SerialNode();
			this.second = new SerialNode();
			this.third = new SerialNode();
			this.fourth = new SerialNode();
			this.fifth = new SerialNode();
		}

		public StoreRecordSet(SerialNode primary, SerialNode second, SerialNode third, SerialNode fourth, SerialNode fifth)
		{
			this.primary = primary;
			this.second = second;
			this.third = third;
			this.fourth = fourth;
			this.fifth = fifth;
		}

		public SerialNode Primary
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

		public SerialNode Second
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

		public SerialNode Third
		{
			get
			{
				return this.third;
			}
			set
			{
				this.third = value;
			}
		}

		public SerialNode Fourth
		{
			get
			{
				return this.fourth;
			}
			set
			{
				this.fourth = value;
			}
		}

		public SerialNode Fifth
		{
			get
			{
				return this.fifth;
			}
			set
			{
				this.fifth = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return 6964;
			}
		}

		public override ushort Flags
		{
			get
			{
				return 64;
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
		/// A constant hash cannot contradict Equals, since any records Equals accepts return the
		/// same value.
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
				// Derived types fail this exact-type test and are compared by base.Equals.
				bool flag2 = obj.GetType() != typeof(StoreRecordSet);
				if (flag2)
				{
					result = base.Equals(obj);
				}
				else
				{
					StoreRecordSet other = (StoreRecordSet)obj;
					bool firstEqual = this.primary.Equals(other.primary);
					// && short-circuits: if primary differs, the second through fifth fields are
					// never compared, and a null field on this instance throws only when its
					// comparison is reached.
					result = (firstEqual && this.second.Equals(other.second) && this.third.Equals(other.third) && this.fourth.Equals(other.fourth) && this.fifth.Equals(other.fifth));
				}
			}
			return result;
		}

		public static bool operator ==(StoreRecordSet left, StoreRecordSet right)
		{
			// Both null gives true; left null with right set gives false; otherwise the answer is
			// left.Equals(right).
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

		public static bool operator !=(StoreRecordSet left, StoreRecordSet right)
		{
			return !(left == right);
		}

		public override void Serialize(BinaryWriter writer)
		{
			try
			{
				// Write order is primary, second, third, fourth, fifth; Deserialize below reads
				// them back in the same sequence, so both methods must change together.
				this.primary.d(writer);
				this.second.d(writer);
				this.third.d(writer);
				this.fourth.d(writer);
				this.fifth.d(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Deserialize(BinaryReader reader, int version)
		{
			try
			{
				// out writes go directly into the fields, so a read that throws part way leaves
				// the earlier fields already replaced.
				ValueCodec.b<SerialNode>(reader, out this.primary);
				ValueCodec.b<SerialNode>(reader, out this.second);
				ValueCodec.b<SerialNode>(reader, out this.third);
				ValueCodec.b<SerialNode>(reader, out this.fourth);
				ValueCodec.b<SerialNode>(reader, out this.fifth);
				// Sentinel.b is stored only after all five reads complete; any exception stores
				// Sentinel.d and is rethrown.
				this.y = Sentinel.b;
			}
			catch (Exception)
			{
				this.y = Sentinel.d;
				throw;
			}
		}
	}
}
