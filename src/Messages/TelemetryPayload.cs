/*
 * Packs a 16-bit header, an ASCII text and a list of AuditRecord readings into one serializable
 * value with TypeId 4355; GetAdValuesResponse holds a list of these values. Write emits header,
 * info and readings in that order, and Read restores them in the same order, marking Kind as
 * Loaded or Faulted. Equality compares all three fields when both sides are exactly
 * TelemetryPayload. The == and != operators settle null and same-instance cases before calling
 * Equals.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class TelemetryPayload : SerializableValue
    {
        #region Members
        private UInt16Value header;
        private AsciiStringValue info;
        private ItemList<AuditRecord> readings;
        public const ushort MessageCode = 4355;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public TelemetryPayload()
        {
            header = new UInt16Value();
            info = new AsciiStringValue();
            // A default payload holds empty values in all three fields, so Write and Equals do not
            // meet a null field on it.
            readings = new ItemList<AuditRecord>();
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="header">header value</param>
        /// <param name="info">information text</param>
        /// <param name="readings">list of readings</param>
        public TelemetryPayload(UInt16Value header, AsciiStringValue info, ItemList<AuditRecord> readings)
        {
            this.header = header;
            this.info = info;
            this.readings = readings;
        }
        #endregion

        #region Public_Properties
        public UInt16Value Header
        {
            get { return header; }
            set { header = value; }
        }

        public AsciiStringValue Info
        {
            get { return info; }
            set { info = value; }
        }

        public AuditRecord[] Readings
        {
            // Exposes the readings as an array through ItemList's explicit conversions, while the
            // field itself stays an ItemList for serialization.
            get { return (AuditRecord[])readings; }
            set { readings = (ItemList<AuditRecord>)value; }
        }

        public override ushort TypeId
        {
            get { return MessageCode; }
        }
        #endregion

        #region Public_Operators

        public override int GetHashCode()
        {
            // Every instance gets the same constant hash, so two payloads that Equals treats as
            // equal always share a hash code.
            return 0;
        }

        public override bool Equals(object o)
        {
            if (o == null) return false;
            // Anything whose runtime type is not exactly TelemetryPayload, including subclasses,
            // falls back to base.Equals.
            if (o.GetType() != typeof(TelemetryPayload))
            {
                return base.Equals(o);
            }
            else
            {
                TelemetryPayload rhs = (TelemetryPayload)o;

                if (!header.Equals(rhs.header))
                    return false;

                if (!info.Equals(rhs.info))
                    return false;

                // The readings list is compared with IsEqualTo instead of Equals, unlike header
                // and info.
                if (!readings.IsEqualTo(rhs.readings))
                    return false;

                return true;
            }
        }

        public static bool operator ==(TelemetryPayload lhs, TelemetryPayload rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Return true if the fields match:
            return lhs.Equals(rhs);
        }

        public static bool operator !=(TelemetryPayload lhs, TelemetryPayload rhs)
        {
            // Defined as the negation of ==, so two nulls and the same instance both give false.
            return (lhs == rhs) == false;
        }
        #endregion

        #region Public_Methods
        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                info.Write(writer);
                // Readings are written last. Changing this order would break Read, which expects
                // the header, then info, then the list.
                readings.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        /// <remarks>Updates the Kind property.</remarks>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance<UInt16Value>(reader, out header);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out info);
                TypeCodes.ReadInstance<ItemList<AuditRecord>>(reader, out readings);
                // A failure while reading readings leaves header and info holding the newly read
                // values, with Kind set to Faulted.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
