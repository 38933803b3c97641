/*
 * Bundles two LayerRecords, two MarkerRecords, two DataPairRecords, a BoolValue and an
 * AsciiStringValue into one binary record. Write serializes the eight fields in declaration order,
 * and Read restores them through TypeCodes.ReadInstance in that same order, so the two methods
 * must change together. Equality compares the fields one by one, and Read marks the inherited Kind
 * as Loaded or Faulted.
 */
using System;
using System.IO;

namespace Messages
{
    /// <summary>
    /// The properties are plain pass-throughs to the fields: getters hand back the stored
    /// references and setters store whatever they receive without validation.
    /// </summary>
    [Root]
    internal class SaveRecord : BinaryRecord
    {
        //// Fields
        private LayerRecord myOrigin;
        private MarkerRecord myOffset;
        private LayerRecord myAnchor;
        private MarkerRecord myBounds;
        private DataPairRecord myTint;
        private DataPairRecord myShade;
        private BoolValue myLink;
        private AsciiStringValue myExtra;

        //// Constructors
        public SaveRecord() : base()
        {
            // The default constructor gives each field a new instance, so Write and Equals can
            // call into every field without a null check.
            this.myOrigin = new LayerRecord();
            this.myOffset = new MarkerRecord();
            this.myAnchor = new LayerRecord();
            this.myBounds = new MarkerRecord();
            this.myTint = new DataPairRecord();
            this.myShade = new DataPairRecord();
            this.myLink = new BoolValue();
            this.myExtra = new AsciiStringValue();
        }

        public SaveRecord(LayerRecord origin, MarkerRecord offset, LayerRecord anchor,
                          MarkerRecord bounds, DataPairRecord tint, DataPairRecord shade,
                          BoolValue link, AsciiStringValue extra)
            : base()
        {
            // Arguments are stored as given, so a null argument is kept as null rather than
            // replaced.
            this.myOrigin = origin;
            this.myOffset = offset;
            this.myAnchor = anchor;
            this.myBounds = bounds;
            this.myTint = tint;
            this.myShade = shade;
            this.myLink = link;
            this.myExtra = extra;
        }

        //// Properties       
        public LayerRecord Origin
        {
            get { return this.myOrigin; }
            set { this.myOrigin = value; }
        }
        public MarkerRecord Offset
        {
            get { return this.myOffset; }
            set { this.myOffset = value; }
        }
        public LayerRecord Anchor
        {
            get { return this.myAnchor; }
            set { this.myAnchor = value; }
        }
        public MarkerRecord Bounds
        {
            get { return this.myBounds; }
            set { this.myBounds = value; }
        }
        public DataPairRecord Tint
        {
            get { return this.myTint; }
            set { this.myTint = value; }
        }
        public DataPairRecord Shade
        {
            get { return this.myShade; }
            set { this.myShade = value; }
        }
        public BoolValue Link
        {
            get { return this.myLink; }
            set { this.myLink = value; }
        }
        public AsciiStringValue Extra
        {
            get { return this.myExtra; }
            set { this.myExtra = value; }
        }



        //// Overridden Properties
        public override ushort WireId { get { return 65287; } }
        /// <summary>
        /// These constants, like WireId above, do not depend on any field's contents.
        /// </summary>
        public override ushort PayloadSize { get { return 2; } }
        public override byte Version { get { return 0xFF; } }



        //// Overridden Methods
        public override int GetHashCode() { return 0; }
        /// <summary>
        /// Fields are compared in order, and the first mismatch returns false; Link uses IsEqualTo
        /// while the other seven use Equals. Objects whose exact type is not SaveRecord fall back
        /// to base.Equals. GetHashCode returns 0 for every instance, so equal records always share
        /// a hash.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            else if (obj.GetType() == typeof(SaveRecord))
            {
                SaveRecord rhs = (SaveRecord)obj;
                if (!this.myOrigin.Equals(rhs.myOrigin))
                    return false;
                if (!this.myOffset.Equals(rhs.myOffset))
                    return false;
                if (!this.myAnchor.Equals(rhs.myAnchor))
                    return false;
                if (!this.myBounds.Equals(rhs.myBounds))
                    return false;
                if (!this.myTint.Equals(rhs.myTint))
                    return false;
                if (!this.myShade.Equals(rhs.myShade))
                    return false;
                if (!this.myLink.IsEqualTo(rhs.myLink))
                    return false;
                if (!this.myExtra.Equals(rhs.myExtra))
                    return false;
                return true;
            }
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Both operands null is equal, a null left side alone is unequal, and anything else is
        /// decided by Equals.
        /// </summary>
        public static bool operator ==(SaveRecord v1, SaveRecord v2)
        {
            if (ReferenceEquals(v1, null) && ReferenceEquals(v2, null))
                return true;
            if (ReferenceEquals(v1, null)) return false;
            return v1.Equals(v2);
        }

        public static bool operator !=(SaveRecord v1, SaveRecord v2)
        {
            return !(v1 == v2);
        }


        //// Overridden Methods
        public override void Write(BinaryWriter bw)
        {
            // The field order here is the wire layout and must match Read; the catch only
            // rethrows.
            try
            {
                this.myOrigin.Write(bw);
                this.myOffset.Write(bw);
                this.myAnchor.Write(bw);
                this.myBounds.Write(bw);
                this.myTint.Write(bw);
                this.myShade.Write(bw);
                this.myLink.Write(bw);
                this.myExtra.Write(bw);

            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Each value is read into a local before it is assigned. If a read throws, the fields
        /// before it hold new values and the rest keep their old ones.
        /// </summary>
        public override void Read(BinaryReader br, int bodyLen)
        {
            try
            {
                LayerRecord origin;
                TypeCodes.ReadInstance(br, out origin);
                this.myOrigin = origin;

                MarkerRecord offset;
                TypeCodes.ReadInstance(br, out offset);
                this.myOffset = offset;

                LayerRecord anchor;
                TypeCodes.ReadInstance(br, out anchor);
                this.myAnchor = anchor;

                MarkerRecord bounds;
                TypeCodes.ReadInstance(br, out bounds);
                this.myBounds = bounds;

                DataPairRecord tint;
                TypeCodes.ReadInstance(br, out tint);
                this.myTint = tint;

                DataPairRecord shade;
                TypeCodes.ReadInstance(br, out shade);
                this.myShade = shade;

                BoolValue link;
                TypeCodes.ReadInstance(br, out link);
                this.myLink = link;

                AsciiStringValue extra;
                TypeCodes.ReadInstance(br, out extra);
                this.myExtra = extra;

                // Loaded is set only after all eight reads succeed; on any exception Kind becomes
                // Faulted before the exception is rethrown.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception) { this.Kind = PacketKind.Faulted; throw; }
        }
    }
}
