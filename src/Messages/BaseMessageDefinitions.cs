/*
 * Defines three serializable records, each with a fixed type id. Each record writes its fields to
 * a BinaryWriter in declaration order and reads them back in that same order, storing success or
 * failure in the inherited Kind state. Value-object fields write themselves and are read back
 * through TypeCodes.ReadInto, while enum fields go through SerializableObject's generic
 * WriteObject and ReadObject. Equality compares every field when the other object has exactly the
 * same runtime type, and otherwise defers to the base class. The == operators handle nulls before
 * calling Equals, and every hash code is the constant 0, so it never disagrees with that
 * field-wise equality.
 */
using System;
using Brimeto.Types;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Record with type id 0x0B01 whose byte layout is origin, then address, then status, then
    /// extra.
    /// </summary>
    [Data]
    class SettingsRecord : SerializableValue
    {
        private UInt32Value origin;
        private IndexKind address;
        private UInt16Value status;
        private UInt32Value extra;
        /// <summary>
        /// Returned by TypeId; the three records here use the consecutive ids 0x0B01, 0x0B02 and
        /// 0x0B03.
        /// </summary>
        public const ushort RecordId = 0x0B01;

        public SettingsRecord()
        {
            origin = new UInt32Value();
            // The address is an enum, not a value object, so it starts as IndexKind.Index0 and is
            // serialized through SerializableObject.
            address = IndexKind.Index0;
            status = new UInt16Value();
            extra = new UInt32Value();
        }

        /// <summary>
        /// Stores the given objects as they are, with no copy and no null check, so a null argument
        /// only shows up later as an exception in Write or Equals.
        /// </summary>
        public SettingsRecord(UInt32Value origin, IndexKind address, UInt16Value status, UInt32Value extra)
        {
            this.origin = origin;
            this.address = address;
            this.status = status;
            this.extra = extra;
        }

        public UInt32Value Origin
        {
            get { return origin; }
            set { this.origin = value; }
        }

        public IndexKind Address
        {
            get { return address; }
            set { this.address = value; }
        }

        public UInt16Value Status
        {
            get { return status; }
            set { this.status = value; }
        }

        public UInt32Value Extra
        {
            get { return extra; }
            set { this.extra = value; }
        }

        public override ushort TypeId { get { return RecordId; } }

        #region Methods
        /// <summary>
        /// Every instance returns the same value, so records that Equals calls equal always share a
        /// hash code, even after setters change their fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Requires an exact runtime type match, so an instance of a subclass skips the field
            // comparison and goes to base.Equals.
            if (obj.GetType() == typeof(SettingsRecord))
            {
                SettingsRecord temp = (SettingsRecord)obj;
                // Fields are compared in wire order, and the first mismatch ends the comparison
                // with false.
                if (!origin.Equals(temp.origin))
                    return false;
                if (!address.Equals(temp.address))
                    return false;
                if (!status.Equals(temp.status))
                    return false;
                if (!extra.Equals(temp.extra))
                    return false;

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Handles identity and nulls itself, so Equals is only ever called on a non-null left
        /// operand.
        /// </summary>
        public static bool operator ==(SettingsRecord a, SettingsRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
                return true;

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(SettingsRecord a, SettingsRecord b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The order of these calls is the wire format; Read must consume the same sequence, so
        /// reordering either method alone breaks round-tripping.
        /// </summary>
        public override void Write(BinaryWriter pWriter)
        {
            try
            {
                origin.Write(pWriter);
                SerializableObject.WriteObject<IndexKind>(address, pWriter);
                status.Write(pWriter);
                extra.Write(pWriter);
            }
            catch (System.Exception)
            {
                // Rethrows the exception unchanged and leaves Kind as it was, unlike Read, which
                // marks the record Faulted on failure.
                throw;
            }
        }

        /// <summary>
        /// Replaces each field with a freshly read value, in Write's order. If a read throws,
        /// fields read before it already hold their new values, and Kind is set to Faulted before
        /// the exception propagates.
        /// </summary>
        public override void Read(BinaryReader pReader, int pLength)
        {
            try
            {
                TypeCodes.ReadInto(pReader, out origin);
                address = (IndexKind)SerializableObject.ReadObject<IndexKind>(pReader);
                TypeCodes.ReadInto(pReader, out status);
                TypeCodes.ReadInto(pReader, out extra);
                // Reached only after all four fields have been read without an exception.
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Record with type id 0x0B02, made of two nested DataPairRecord values followed by a LevelTag
    /// enum.
    /// </summary>
    [Data]
    class CalibrationRecord : SerializableValue
    {
        private DataPairRecord primary;
        private DataPairRecord secondary;
        private LevelTag tertiary;
        public const ushort RecordId = 0x0B02;

        public CalibrationRecord()
        {
            primary = new DataPairRecord();
            secondary = new DataPairRecord();
            // Takes the LevelTag member whose numeric value is 0, or a bare 0 if no member has
            // that value.
            tertiary = default(LevelTag);
        }

        /// <summary>
        /// As with SettingsRecord, the arguments are stored as they are, so both DataPairRecord
        /// arguments must be non-null before Write or Equals is called.
        /// </summary>
        public CalibrationRecord(DataPairRecord primary, DataPairRecord secondary, LevelTag tertiary)
        {
            this.primary = primary;
            this.secondary = secondary;
            this.tertiary = tertiary;
        }

        public DataPairRecord Primary
        {
            get { return primary; }
            set { this.primary = value; }
        }

        public DataPairRecord Secondary
        {
            get { return secondary; }
            set { this.secondary = value; }
        }

        public LevelTag Tertiary
        {
            get { return tertiary; }
            set { this.tertiary = value; }
        }

        public override ushort TypeId { get { return RecordId; } }

        #region Methods
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (obj.GetType() == typeof(CalibrationRecord))
            {
                CalibrationRecord temp = (CalibrationRecord)obj;
                // Delegates to DataPairRecord's own Equals, so how deep this comparison goes
                // depends on that type.
                if (!primary.Equals(temp.primary))
                    return false;
                if (!secondary.Equals(temp.secondary))
                    return false;
                if (!tertiary.Equals(temp.tertiary))
                    return false;

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        public static bool operator ==(CalibrationRecord a, CalibrationRecord b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
                return true;

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(CalibrationRecord a, CalibrationRecord b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter pWriter)
        {
            try
            {
                // Each nested record writes its own bytes, so the output is primary's bytes, then
                // secondary's directly after, then the enum.
                primary.Write(pWriter);
                secondary.Write(pWriter);
                SerializableObject.WriteObject<LevelTag>(tertiary, pWriter);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader pReader, int pLength)
        {
            try
            {
                // The two nested reads and the enum read must stay in the same order as Write, or
                // later fields are decoded from the wrong bytes.
                TypeCodes.ReadInto(pReader, out primary);
                TypeCodes.ReadInto(pReader, out secondary);
                tertiary = (LevelTag)SerializableObject.ReadObject<LevelTag>(pReader);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Record with type id 0x0B03 holding two UInt32Value fields, written first and then second.
    /// </summary>
    [Data]
    class PairRecord10 : SerializableValue
    {
        private UInt32Value first;
        private UInt32Value second;
        public const ushort RecordId = 0x0B03;

        public PairRecord10()
        {
            first = new UInt32Value();
            second = new UInt32Value();
        }

        /// <summary>
        /// Keeps the caller's objects, so changing them afterwards also changes what this record
        /// writes and compares.
        /// </summary>
        public PairRecord10(UInt32Value first, UInt32Value second)
        {
            this.first = first;
            this.second = second;
        }

        public UInt32Value First
        {
            get { return first; }
            set { this.first = value; }
        }

        public UInt32Value Second
        {
            get { return this.second; }
            set { this.second = value; }
        }

        public override ushort TypeId { get { return RecordId; } }

        #region Methods
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // As in the other records, only an exact PairRecord10 instance gets the field-by-field
            // comparison.
            if (obj.GetType() == typeof(PairRecord10))
            {
                PairRecord10 temp = (PairRecord10)obj;
                if (!first.Equals(temp.first))
                    return false;

                if (!second.Equals(temp.second))
                    return false;

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }

        public static bool operator == (PairRecord10 a, PairRecord10 b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
                return true;

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
                return false;

            return a.Equals(b);   
        }

        public static bool operator != (PairRecord10 a, PairRecord10 b)
        {
            return !(a == b);
        }

        public override void Write(BinaryWriter pWriter)
        {
            try
            {
                // With no length prefix or separator, the bytes of first are followed directly by
                // the bytes of second.
                first.Write(pWriter);
                second.Write(pWriter);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader pReader, int pLength)
        {
            try
            {
                // On success both fields are replaced and Kind becomes Loaded; if either read
                // throws, Kind becomes Faulted and the exception propagates.
                TypeCodes.ReadInto(pReader, out first);
                TypeCodes.ReadInto(pReader, out second);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
        
}
