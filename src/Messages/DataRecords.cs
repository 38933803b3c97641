/*
 * Three message records, each holding three DoubleValue fields and a TransferMode tag, that
 * serialize themselves through their Write and Read overrides of SerializableValue. Write emits
 * the three values in order and then the tag. Read consumes them in the same sequence, so the two
 * methods must change together or a written record will not read back. The classes share identical
 * bodies and differ only in the RecordTypeId each reports through TypeId. Equality compares all
 * four fields, but only between instances of exactly the same class.
 */
using System;
using System.IO;

namespace Messages
{
    [Obsolete]
    [Brimeto.Types.Data]
    internal class FirstDataRecord : SerializableValue
    {
        /// <summary>
        /// Gives every field a starting value, so Write and Equals can call into the fields of a
        /// default-built record.
        /// </summary>
        public FirstDataRecord()
        {
            firstValue = new DoubleValue(0.0);
            secondValue = new DoubleValue(0.0);
            thirdValue = new DoubleValue(0.0);
            tag = TransferMode.Idle;
        }

        /// <summary>
        /// Stores the arguments as given; nothing here validates them.
        /// </summary>
        public FirstDataRecord(DoubleValue first, DoubleValue second, DoubleValue third, TransferMode mode)
        {
            firstValue = first;
            secondValue = second;
            thirdValue = third;
            tag = mode;
        }

        public DoubleValue FirstValue
        {
            get { return firstValue; }
            set { firstValue = value; }
        }

        public DoubleValue SecondValue
        {
            get { return secondValue; }
            set { secondValue = value; }
        }

        public DoubleValue ThirdValue
        {
            get { return thirdValue; }
            set { thirdValue = value; }
        }

        public TransferMode Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Reports 6916, the constant declared below; the sibling records report 6917 and 6918, and
        /// this number is the only member that differs between the three classes.
        /// </summary>
        public override ushort TypeId => RecordTypeId;

        /// <summary>
        /// Returns 0 for every instance, which stays consistent with Equals whatever the field
        /// values are: records that compare equal always share a hash code.
        /// </summary>
        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Requires the exact runtime type, so an instance of a class derived from
            // FirstDataRecord skips the field comparison and goes to base.Equals instead.
            if (obj.GetType() == typeof(FirstDataRecord))
            {
                var other = (FirstDataRecord)obj;
                // Compares fields in declaration order and stops at the first mismatch; two
                // records differing only in tag pass the three value checks and return false at
                // the tag check.
                if (!firstValue.Equals(other.firstValue))
                    return false;
                if (!secondValue.Equals(other.secondValue))
                    return false;
                if (!thirdValue.Equals(other.thirdValue))
                    return false;
                if (!tag.Equals(other.tag))
                    return false;
                return true;
            }

            // Reached for any object that is not exactly a FirstDataRecord, including the other
            // two record classes here, which then get whatever the base comparison returns.
            return base.Equals(obj);
        }

        public static bool operator ==(FirstDataRecord left, FirstDataRecord right)
        {
            // Casting to object makes these null tests compare references instead of calling this
            // operator again.
            if ((object)left == null && (object)right == null)
                return true;

            if ((object)left == null)
                return false;

            // A null right operand reaches Equals, which returns false at its null check, so a
            // non-null record == null is false.
            return left.Equals(right);
        }

        public static bool operator !=(FirstDataRecord left, FirstDataRecord right)
        {
            // Defined through ==, so the two operators always give opposite answers, null operands
            // included.
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // This order is the encoded layout: first, second and third value, then the tag;
                // Read consumes them in exactly this sequence.
                firstValue.Write(writer);
                secondValue.Write(writer);
                thirdValue.Write(writer);
                SerializableObject.WriteObject<TransferMode>(tag, writer);
            } catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The out arguments write straight into the fields, so if a later read throws, the
                // values already read stay in the record alongside the Faulted kind.
                TypeCodes.ReadInto(reader, out firstValue);
                TypeCodes.ReadInto(reader, out secondValue);
                TypeCodes.ReadInto(reader, out thirdValue);
                tag = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                // Set only after all four parts were read, so Loaded means the whole record came
                // in.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Marks the record before rethrowing, so the failure shows on the object while the
                // original exception still reaches the caller.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue firstValue;
        private DoubleValue secondValue;
        private DoubleValue thirdValue;
        private TransferMode tag;
        public const ushort RecordTypeId = 6916;
    }

    [Obsolete]
    [Brimeto.Types.Data]
    internal class SecondDataRecord : SerializableValue
    {
        public SecondDataRecord()
        {
            // Uses DoubleValue's parameterless constructor, where the other two records pass 0.0
            // explicitly.
            firstValue = new DoubleValue();
            secondValue = new DoubleValue();
            thirdValue = new DoubleValue();
            tag = TransferMode.Idle;
        }

        public SecondDataRecord(DoubleValue first, DoubleValue second, DoubleValue third, TransferMode mode)
        {
            firstValue = first;
            secondValue = second;
            thirdValue = third;
            tag = mode;
        }

        public DoubleValue FirstValue
        {
            get { return firstValue; }
            set { firstValue = value; }
        }

        public DoubleValue SecondValue
        {
            get { return secondValue; }
            set { secondValue = value; }
        }

        public DoubleValue ThirdValue
        {
            get { return thirdValue; }
            set { thirdValue = value; }
        }

        public TransferMode Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Reports 6917, keeping this class apart from the records reporting 6916 and 6918.
        /// </summary>
        public override ushort TypeId => RecordTypeId;

        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Same exact-type rule as FirstDataRecord, so a FirstDataRecord or ThirdDataRecord
            // with identical fields is not compared field by field and falls through to
            // base.Equals.
            if (obj.GetType() == typeof(SecondDataRecord))
            {
                var other = (SecondDataRecord)obj;
                if (!firstValue.Equals(other.firstValue))
                    return false;
                if (!secondValue.Equals(other.secondValue))
                    return false;
                if (!thirdValue.Equals(other.thirdValue))
                    return false;
                if (!tag.Equals(other.tag))
                    return false;
                return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(SecondDataRecord left, SecondDataRecord right)
        {
            // Both null counts as equal; a null left with a non-null right is unequal; otherwise
            // Equals decides.
            if ((object)left == null && (object)right == null)
                return true;

            if ((object)left == null)
                return false;

            return left.Equals(right);
        }

        public static bool operator !=(SecondDataRecord left, SecondDataRecord right)
        {
            return !(left == right);
        }


        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Same sequence as FirstDataRecord.Write, so the encoded layouts of the classes
                // match and only TypeId tells them apart.
                firstValue.Write(writer);
                secondValue.Write(writer);
                thirdValue.Write(writer);
                SerializableObject.WriteObject<TransferMode>(tag, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Must mirror the Write order above; reading the tag before the values would
                // misinterpret the bytes.
                TypeCodes.ReadInto(reader, out firstValue);
                TypeCodes.ReadInto(reader, out secondValue);
                TypeCodes.ReadInto(reader, out thirdValue);
                tag = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Set before the rethrow, so a partly read record is left marked as Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue firstValue;
        private DoubleValue secondValue;
        private DoubleValue thirdValue;
        private TransferMode tag;
        public const ushort RecordTypeId = 6917;
    }

    [Obsolete]
    [Brimeto.Types.Data]
    internal class ThirdDataRecord : SerializableValue
    {
        public ThirdDataRecord()
        {
            firstValue = new DoubleValue(0.0);
            secondValue = new DoubleValue(0.0);
            thirdValue = new DoubleValue(0.0);
            tag = TransferMode.Idle;
        }

        public ThirdDataRecord(DoubleValue first, DoubleValue second, DoubleValue third, TransferMode mode)
        {
            firstValue = first;
            secondValue = second;
            thirdValue = third;
            tag = mode;
        }

        public DoubleValue FirstValue
        {
            get { return firstValue; }
            set { firstValue = value; }
        }

        public DoubleValue SecondValue
        {
            get { return secondValue; }
            set { secondValue = value; }
        }

        public DoubleValue ThirdValue
        {
            get { return thirdValue; }
            set { thirdValue = value; }
        }

        public TransferMode Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// Reports 6918, the last of the three consecutive identifiers used by these records.
        /// </summary>
        public override ushort TypeId => RecordTypeId;

        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact-type check as in the other records; a derived instance goes to base.Equals.
            if (obj.GetType() == typeof(ThirdDataRecord))
            {
                var other = (ThirdDataRecord)obj;
                if (!firstValue.Equals(other.firstValue))
                    return false;
                if (!secondValue.Equals(other.secondValue))
                    return false;
                if (!thirdValue.Equals(other.thirdValue))
                    return false;
                if (!tag.Equals(other.tag))
                    return false;
                return true;
            }

            return base.Equals(obj);
        }

        public static bool operator ==(ThirdDataRecord left, ThirdDataRecord right)
        {
            // Reference comparison via object casts avoids re-entering this operator.
            if ((object)left == null && (object)right == null)
                return true;

            if ((object)left == null)
                return false;

            return left.Equals(right);
        }

        public static bool operator !=(ThirdDataRecord left, ThirdDataRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Values first, tag last, matching the order Read expects.
                firstValue.Write(writer);
                secondValue.Write(writer);
                thirdValue.Write(writer);
                SerializableObject.WriteObject<TransferMode>(tag, writer);
            } catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Each call fills its field directly; a throw here leaves the earlier fields
                // updated and the later ones unchanged.
                TypeCodes.ReadInto(reader, out firstValue);
                TypeCodes.ReadInto(reader, out secondValue);
                TypeCodes.ReadInto(reader, out thirdValue);
                tag = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                // Reached only when all four reads succeed.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Records the failure on the object, then rethrows the original exception.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue firstValue;
        private DoubleValue secondValue;
        private DoubleValue thirdValue;
        private TransferMode tag;
        /// <summary>
        /// Distinct from 6916 and 6917, the identifiers of the other two records.
        /// </summary>
        public const ushort RecordTypeId = 6918;
    }
}
