/*
 * Carries one message, type id 65, made of five values in a fixed order: a 16-bit value, a 32-bit
 * value, a byte, another 32-bit value and an ASCII string. Write serializes the five fields one
 * after another, and Read deserializes them in the identical sequence. Because the stream holds no
 * field names, reordering either method breaks round-tripping with the other. Read marks Kind as
 * Loaded after the last field, or as Faulted if any step throws. Two instances are equal only when
 * they have the same exact type and all five fields match.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class ViewSettings : SerializableValue
    {
        private UInt16Value m_core;
        private UInt32Value m_primary;
        private ByteValue m_secondary;
        private UInt32Value m_tertiary;
        private AsciiStringValue m_extra;

        public const ushort ClassId = 65;

        /// <summary>
        /// Each field starts as an empty value object rather than null, so Write and Equals can be
        /// called before Read.
        /// </summary>
        public ViewSettings()
        {
            this.m_core = new UInt16Value();
            this.m_primary = new UInt32Value();
            this.m_secondary = new ByteValue();
            this.m_tertiary = new UInt32Value();
            this.m_extra = new AsciiStringValue();
        }

        /// <summary>
        /// Stores the given references as they are, and a null argument is kept as null. Write and
        /// Equals would then dereference that null field.
        /// </summary>
        public ViewSettings(UInt16Value core, UInt32Value primary, ByteValue secondary, UInt32Value tertiary, AsciiStringValue extra)
        {
            this.m_core = core;
            this.m_primary = primary;
            this.m_secondary = secondary;
            this.m_tertiary = tertiary;
            this.m_extra = extra;
        }

        public UInt16Value Core
        {
            get { return this.m_core; }
            set { this.m_core = value; }
        }

        public UInt32Value Primary
        {
            get { return this.m_primary; }
            set { this.m_primary = value; }
        }

        public ByteValue Secondary
        {
            get { return this.m_secondary; }
            set { this.m_secondary = value; }
        }

        public UInt32Value Tertiary
        {
            get { return this.m_tertiary; }
            set { this.m_tertiary = value; }
        }

        public AsciiStringValue Extra
        {
            get { return this.m_extra; }
            set { this.m_extra = value; }
        }

        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Returns the same constant for all instances, which stays consistent with the field-wise
        /// Equals even after a field is changed through a setter.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object a)
        {
            if (a == null)
            {
                return false;
            }
            // Objects of any other runtime type, including subclasses, are handed to base.Equals.
            if (a.GetType() == typeof(ViewSettings))
            {
                ViewSettings other = (ViewSettings)a;
                // Comparison stops at the first field that differs, and the fields are checked in
                // the same order as they are serialized.
                if (!this.m_core.Equals(other.m_core)
                    || !this.m_primary.Equals(other.m_primary)
                    || !this.m_secondary.Equals(other.m_secondary)
                    || !this.m_tertiary.Equals(other.m_tertiary)
                    || !this.m_extra.Equals(other.m_extra))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(a);
        }

        public static bool operator ==(ViewSettings a, ViewSettings b)
        {
            // Compares a null left side by reference, and otherwise defers to Equals, which
            // returns false when b is null.
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        public static bool operator !=(ViewSettings a, ViewSettings b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The order here is the wire format: core, primary, secondary, tertiary, then extra.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            this.m_core.Write(writer);
            this.m_primary.Write(writer);
            this.m_secondary.Write(writer);
            this.m_tertiary.Write(writer);
            this.m_extra.Write(writer);
        }

        public override void Read(BinaryReader reader, int nVersion)
        {
            try
            {
                TypeCodes.ReadInstance<UInt16Value>(reader, out this.m_core);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.m_primary);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.m_secondary);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.m_tertiary);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.m_extra);
                // Kind becomes Loaded only after all five reads succeed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failure partway through leaves fields read earlier already replaced, while
                // later fields keep their old values; the rethrow then passes the original
                // exception to the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
