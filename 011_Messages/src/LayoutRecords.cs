using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class Placement : SerializableValue
    {
        /// <summary>
        /// Every field starts as a DoubleValue holding 0.0, so Equals and Write can be used on a
        /// new instance without setting anything.
        /// </summary>
        public Placement()
        {
            this.origin = new DoubleValue(0.0);
            this.target = new DoubleValue(0.0);
            this.offset = new DoubleValue(0.0);
            return;
        }

        /// <summary>
        /// The given values are stored as they are, so a null argument is kept and later makes
        /// Write or Equals throw.
        /// </summary>
        public Placement(DoubleValue origin, DoubleValue target, DoubleValue offset)
        {
            this.origin = origin;
            this.target = target;
            this.offset = offset;
            return;
        }

        public DoubleValue Origin
        {
            get
            {
                return this.origin;
            }
            set
            {
                this.origin = value;
                return;
            }
        }

        public DoubleValue Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
                return;
            }
        }

        public DoubleValue Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
                return;
            }
        }

        public override ushort TypeId
        {
            get
            {
                // Must stay equal to PlacementId; the type number identifies this record on the
                // wire.
                return 6920;
            }
        }

        /// <summary>
        /// Always returns 0 so that instances which compare equal by value also share a hash code;
        /// every instance falls in the same hash bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Equality is by value and requires the exact runtime type Placement; a subclass instance
        /// falls through to base.Equals. Fields are compared with their own Equals, so a null field
        /// on this instance throws.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(Placement))
                {
                    Placement other = (Placement)obj;
                    if (!this.origin.Equals(other.origin))
                    {
                        return false;
                    }
                    if (!this.target.Equals(other.target))
                    {
                        return false;
                    }
                    if (!this.offset.Equals(other.offset))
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

        public static bool operator ==(Placement left, Placement right)
        {
            // Two nulls are equal and a null on the left alone is unequal; a null on the right
            // reaches Equals, which returns false for null.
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
        /// Writes origin, target, offset in that order with no length prefix or type number of its
        /// own; Read depends on this exact order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.origin.Write(writer);
                this.target.Write(writer);
                this.offset.Write(writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Fields are read in the same order Write emits them; reordering either side breaks
        /// round-tripping. The length argument is not consulted, so the stream must hold exactly
        /// these three values in sequence.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<DoubleValue>(reader, out this.origin);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.target);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.offset);
                // Kind becomes Loaded only after all three fields have been read; any exception in
                // between leaves it Faulted and rethrows, so a partially filled record is never
                // reported as loaded.
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue origin;
        private DoubleValue target;
        private DoubleValue offset;

        public const ushort PlacementId = 6920;
    }

    [Data]
    internal class Dimensions : SerializableValue
    {
        /// <summary>
        /// Fields start from the parameterless DoubleValue constructor rather than an explicit 0.0
        /// as Placement does.
        /// </summary>
        public Dimensions()
        {
            this.width = new DoubleValue();
            this.height = new DoubleValue();
            this.depth = new DoubleValue();
            return;
        }

        public Dimensions(DoubleValue width, DoubleValue height, DoubleValue depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
            return;
        }

        public DoubleValue Width
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
                return;
            }
        }

        public DoubleValue Height
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
                return;
            }
        }

        public DoubleValue Depth
        {
            get
            {
                return this.depth;
            }
            set
            {
                this.depth = value;
                return;
            }
        }

        public override ushort TypeId
        {
            get
            {
                // Must stay equal to DimensionsId.
                return 6921;
            }
        }

        /// <summary>
        /// Constant hash for the same reason as Placement: value equality with mutable fields.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Value equality over width, height and depth, requiring the exact type Dimensions.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(Dimensions))
                {
                    Dimensions other = (Dimensions)obj;
                    if (!this.width.Equals(other.width))
                    {
                        return false;
                    }
                    if (!this.height.Equals(other.height))
                    {
                        return false;
                    }
                    if (!this.depth.Equals(other.depth))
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
        /// Width, height, depth order must match Read.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.width.Write(writer);
                this.height.Write(writer);
                this.depth.Write(writer);
                return;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads width, height, depth in Write's order; the length argument is unused.
        /// </summary>
        public override void Read(System.IO.BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto<DoubleValue>(reader, out this.width);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.height);
                TypeCodes.ReadInto<DoubleValue>(reader, out this.depth);
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private DoubleValue width;
        private DoubleValue height;
        private DoubleValue depth;

        public const ushort DimensionsId = 6921;
    }

    /// <summary>
    /// Joins a Placement and a Dimensions; its wire form is simply the two nested records back to
    /// back, placement first.
    /// </summary>
    [Data]
    internal class Layout : SerializableValue
    {
        /// <summary>
        /// Nested records are created with their own defaults so that a new Layout can be written
        /// or compared at once.
        /// </summary>
        public Layout()
        {
            this.placement = new Placement();
            this.dimensions = new Dimensions();
            return;
        }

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
                // Must stay equal to LayoutId.
                return 6919;
            }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Delegates to the nested records' Equals, so both layouts' parts are compared by value; a
        /// null placement or dimensions on this instance throws.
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
        /// Placement is written before dimensions; Read expects that order.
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
        /// Each nested record is read through TypeCodes.ReadInto; if either throws, Kind becomes
        /// Faulted and the exception propagates.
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
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private Placement placement;
        private Dimensions dimensions;

        public const ushort LayoutId = 6919;
    }

    /// <summary>
    /// Kept so old streams carrying type number 6922 can still be read and written.
    /// </summary>
    [Obsolete]
    [Data]
    internal class LegacyRecord : SerializableValue
    {
        /// <summary>
        /// Defaults to a fresh BoolValue and TransferMode.Idle.
        /// </summary>
        public LegacyRecord()
        {
            this.signature = new BoolValue();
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
                // Must stay equal to LegacyRecordId.
                return 6922;
            }
        }

        /// <summary>
        /// Constant hash, consistent with value equality on mutable fields.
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
                    // The flag is compared with IsEqualTo rather than Equals, unlike the
                    // DoubleValue fields in the other records.
                    if (!this.signature.IsEqualTo(other.signature))
                    {
                        return false;
                    }
                    // TransferMode is compared with its own Equals.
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
                this.signature.Write(writer);
                // The transfer mode goes through SerializableObject.WriteObject, written after the
                // flag; Read restores it in the same order.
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
                // The result of ReadObject is cast back to TransferMode.
                this.category = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
                this.Kind = PacketKind.Loaded;
                return;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        private BoolValue signature;
        private TransferMode category;

        public const ushort LegacyRecordId = 6922;
    }
}
