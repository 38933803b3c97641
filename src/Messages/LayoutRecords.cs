/*
 * Defines four serializable records. Two of them each hold three DoubleValue fields, a third pairs
 * one of each of those, and an obsolete fourth holds a BoolValue and a TransferMode. Each record
 * reports a constant type number through TypeId. Write emits its fields in a fixed order and Read
 * reads them back in that same order. Read marks the record Loaded on success, or Faulted before
 * rethrowing on failure. Equality is by field value and requires the exact runtime type, so
 * subclasses and sibling records fall through to base.Equals.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Record of three DoubleValue fields, x, y and z, reported under type number 6920.
    /// </summary>
    [Data]
    internal class Placement : SerializableValue
    {
        public Placement()
        {
            // Each field gets its own instance, so Equals and Write on a freshly built record
            // never dereference a null field.
            this.x = new DoubleValue(0.0);
            this.y = new DoubleValue(0.0);
            this.z = new DoubleValue(0.0);
            return;
        }

        /// <summary>
        /// Stores the arguments as given, with no checks; a null argument leaves a field that
        /// Equals and Write will later dereference.
        /// </summary>
        public Placement(DoubleValue x, DoubleValue y, DoubleValue z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            return;
        }

        public DoubleValue X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
                return;
            }
        }

        public DoubleValue Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
                return;
            }
        }

        public DoubleValue Z
        {
            get
            {
                return this.z;
            }
            set
            {
                this.z = value;
                return;
            }
        }

        public override ushort TypeId
        {
            get
            {
                // The type number identifies this record on the wire.
                return PlacementId;
            }
        }

        /// <summary>
        /// Returns the same value for every instance, which stays consistent with the field-based
        /// Equals however the setters change x, y and z.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares x, y and z with their own Equals and stops at the first mismatch. An object of
        /// any other runtime type, including a subclass of Placement, is handed to base.Equals
        /// instead.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(Placement))
                {
                    Placement other = (Placement)obj;
                    if (!this.x.Equals(other.x))
                    {
                        return false;
                    }
                    if (!this.y.Equals(other.y))
                    {
                        return false;
                    }
                    if (!this.z.Equals(other.z))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The casts to object keep the null checks from calling this operator again. Two nulls
        /// give true, and a null left with a non-null right gives false. Otherwise the result comes
        /// from left.Equals(right), which returns false when right is null.
        /// </summary>
        public static bool operator ==(Placement left, Placement right)
        {
            if ((null != (object)left) || (null != (object)right))
            {
                if (null == (object)left)
                {
                    return false;
                }
                else
                {
                    return left.Equals(right);
                }
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(Placement left, Placement right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes x, y, z in that order with no length prefix or type number of its
        /// own; Read depends on this exact order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The catch rethrows without touching Kind. Any fields written before the failure stay
            // in the writer's stream, so a failed write can leave a partial record behind.
            try
            {
                this.x.Write(writer);
                this.y.Write(writer);
                this.z.Write(writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The length argument is not used. Kind becomes Loaded only after all three reads succeed.
        /// On an exception it becomes Faulted and the exception is rethrown, while fields read
        /// before the failure keep their new values.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<DoubleValue>(reader, out this.x);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.y);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.z);
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue x;
        private DoubleValue y;
        private DoubleValue z;

        /// <summary>
        /// Returned by TypeId; the four records in this namespace use 6919 through 6922, one number
        /// each.
        /// </summary>
        public const ushort PlacementId = 6920;
    }

    /// <summary>
    /// Same fields and wire layout as Placement, three DoubleValues in x, y, z order; only the type
    /// number 6921 and the exact-type check in Equals tell the two apart.
    /// </summary>
    [Data]
    internal class Dimensions : SerializableValue
    {
        public Dimensions()
        {
            // Unlike Placement, which passes 0.0, these use the parameterless DoubleValue
            // constructor.
            this.x = new DoubleValue();
            this.y = new DoubleValue();
            this.z = new DoubleValue();
            return;
        }

        public Dimensions(DoubleValue x, DoubleValue y, DoubleValue z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            return;
        }

        public DoubleValue X
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
                return;
            }
        }

        public DoubleValue Y
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
                return;
            }
        }

        public DoubleValue Z
        {
            get
            {
                return this.z;
            }
            set
            {
                this.z = value;
                return;
            }
        }

        public override ushort TypeId
        {
            get
            {
                return DimensionsId;
            }
        }

        /// <summary>
        /// Constant for every instance, matching Placement, so it never disagrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Value equality over x, y and z, requiring the exact type Dimensions.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(Dimensions))
                {
                    Dimensions other = (Dimensions)obj;
                    if (!this.x.Equals(other.x))
                    {
                        return false;
                    }
                    if (!this.y.Equals(other.y))
                    {
                        return false;
                    }
                    if (!this.z.Equals(other.z))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    // A Placement holding the same three values still lands here, because its
                    // GetType differs from typeof(Dimensions).
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Example: a non-null left with a null right reaches left.Equals(null), which returns
        /// false; two nulls skip the outer branch and give true.
        /// </summary>
        public static bool operator ==(Dimensions left, Dimensions right)
        {
            if ((null != (object)left) || (null != (object)right))
            {
                if (null == (object)left)
                {
                    return false;
                }
                else
                {
                    return left.Equals(right);
                }
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(Dimensions left, Dimensions right)
        {
            return !(left == right);
        }

        /// <summary>
        /// X, y, z order must match Read.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.x.Write(writer);
                this.y.Write(writer);
                this.z.Write(writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads x, y, z in Write's order; the length argument is unused.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                // Each ReadInto assigns straight into the field through out, so the fields are
                // replaced one at a time as reading proceeds.
                TypeCodes.ReadInto<DoubleValue>(reader, out this.x);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.y);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.z);
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue x;
        private DoubleValue y;
        private DoubleValue z;

        public const ushort DimensionsId = 6921;
    }

    /// <summary>
    /// Record pairing one Placement with one Dimensions, reported under type number 6919.
    /// </summary>
    [Data]
    internal class Layout : SerializableValue
    {
        public Layout()
        {
            // Both parts are built through their default constructors, so a new Layout holds six
            // DoubleValues rather than null parts.
            this.placement = new Placement();
            this.dimensions = new Dimensions();
            return;
        }

        /// <summary>
        /// The given parts are stored without checks; a null part makes Equals and Write throw when
        /// they reach it.
        /// </summary>
        public Layout(Placement placement, Dimensions dimensions)
        {
            this.placement = placement;
            this.dimensions = dimensions;
            return;
        }

        public Placement Placement
        {
            get
            {
                return this.placement;
            }
            set
            {
                this.placement = value;
                return;
            }
        }

        public Dimensions Dimensions
        {
            get
            {
                return this.dimensions;
            }
            set
            {
                this.dimensions = value;
                return;
            }
        }

        public override ushort TypeId
        {
            get
            {
                return LayoutId;
            }
        }

        /// <summary>
        /// Constant, like the nested records, so equal layouts always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Delegates to Placement.Equals and Dimensions.Equals, so two layouts are equal only when
        /// all six nested values match and both parts are of their exact types.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(Layout))
                {
                    Layout other = (Layout)obj;
                    if (!this.placement.Equals(other.placement))
                    {
                        return false;
                    }
                    if (!this.dimensions.Equals(other.dimensions))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same null rules as the other records: two nulls are equal, and a single null is not
        /// equal to anything.
        /// </summary>
        public static bool operator ==(Layout left, Layout right)
        {
            if ((null != (object)left) || (null != (object)right))
            {
                if (null == (object)left)
                {
                    return false;
                }
                else
                {
                    return left.Equals(right);
                }
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(Layout left, Layout right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Emits Placement's x, y, z and then Dimensions' x, y, z, with no marker between the two
        /// parts, since neither nested Write adds a type number of its own.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.placement.Write(writer);
                this.dimensions.Write(writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the placement before the dimensions to match Write; swapping the two calls would
        /// misassign the six values.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<Placement>(reader, out this.placement);
                TypeCodes.ReadInto<Dimensions>(reader, out this.dimensions);
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                // Faulted is set here whichever part failed; a placement read before the failure
                // stays assigned.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private Placement placement;
        private Dimensions dimensions;

        public const ushort LayoutId = 6919;
    }

    /// <summary>
    /// Marked Obsolete, so any reference to this class draws an obsolete warning at build time; it
    /// holds a BoolValue and a TransferMode under type number 6922.
    /// </summary>
    [Obsolete]
    [Data]
    internal class LegacyRecord : SerializableValue
    {
        public LegacyRecord()
        {
            this.signature = new BoolValue();
            // A new record starts with the Idle mode and a default BoolValue.
            this.category = TransferMode.Idle;
            return;
        }

        public LegacyRecord(BoolValue signature, TransferMode category)
        {
            this.signature = signature;
            this.category = category;
            return;
        }

        public BoolValue Signature
        {
            get
            {
                return this.signature;
            }
            set
            {
                this.signature = value;
                return;
            }
        }

        public TransferMode Category
        {
            get
            {
                return this.category;
            }
            set
            {
                this.category = value;
                return;
            }
        }

        public override ushort TypeId
        {
            get
            {
                return LegacyRecordId;
            }
        }

        /// <summary>
        /// Constant, like the other records in this namespace.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(LegacyRecord))
                {
                    LegacyRecord other = (LegacyRecord)obj;
                    // The BoolValue is compared with IsEqualTo rather than Equals, while the mode
                    // uses its own Equals.
                    if (!this.signature.IsEqualTo(other.signature))
                    {
                        return false;
                    }
                    if (!this.category.Equals(other.category))
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same null handling as the other records' operators.
        /// </summary>
        public static bool operator ==(LegacyRecord left, LegacyRecord right)
        {
            if ((null != (object)left) || (null != (object)right))
            {
                if (null == (object)left)
                {
                    return false;
                }
                else
                {
                    return left.Equals(right);
                }
            }
            else
            {
                return true;
            }
        }

        public static bool operator !=(LegacyRecord left, LegacyRecord right)
        {
            return !(left == right);
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The flag goes through its own Write and the mode through the generic
                // WriteObject; Read must use the matching calls in this same order.
                this.signature.Write(writer);
                SerializableObject.WriteObject<TransferMode>(this.category, writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<BoolValue>(reader, out this.signature);
                // ReadObject's result is cast back to TransferMode before it is stored.
                this.category = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                // As in the other records, a failure marks the record Faulted and rethrows, and a
                // flag already read stays assigned.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private BoolValue signature;
        private TransferMode category;

        /// <summary>
        /// Returned by TypeId; it is the highest of the four numbers used here.
        /// </summary>
        public const ushort LegacyRecordId = 6922;
    }
}
