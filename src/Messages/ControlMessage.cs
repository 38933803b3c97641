/*
 * Holds a control message of type code 257 made of a settings record, a target reference and an
 * ASCII options string, and serializes them as one unit. Write emits the three fields in the order
 * settings, target, options, and Read must consume them in that same order to stay aligned with
 * the stream. Equality compares all three fields when the other object's runtime type is exactly
 * ControlMessage, and the == and != operators route through Equals.
 */
using System;
using Brimeto.Types;
using System.IO;

namespace Messages
{
    [Data]
    internal class ControlMessage : SerializableValue
    {
        private DataPairRecord settings;
        private TargetRef target;
        private AsciiStringValue options;
        /// <summary>
        /// The type code of this message; TypeId returns it.
        /// </summary>
        public const ushort ControlCode = 257;
        /// <summary>
        /// Starts with an empty settings record, TargetRef.None and an empty options string, so
        /// Write can run before any property is set.
        /// </summary>
        public ControlMessage()
        {
            this.settings = new DataPairRecord();
            this.target = TargetRef.None;
            this.options = new AsciiStringValue();
        }
        public ControlMessage(DataPairRecord settings, TargetRef target, AsciiStringValue options)
        {
            this.settings = settings;
            this.target = target;
            this.options = options;
        }
        public DataPairRecord Settings
        {
            get
            {
                return this.settings;
            }
            set
            {
                this.settings = value;
            }
        }
        public TargetRef Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }
        public AsciiStringValue Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }
        public override ushort TypeId
        {
            get
            {
                return ControlCode;
            }
        }
        /// <summary>
        /// Every instance returns 0, so any two messages that Equals treats as equal also share a
        /// hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            int match;
            // Only the exact runtime type takes the field-by-field path. A subclass or any other
            // type falls through to base.Equals.
            if (obj.GetType() == typeof(ControlMessage))
            {
                match = 0;
            }
            else
            {
                match = 1;
            }
            if (match == 0)
            {
                ControlMessage other = (ControlMessage)obj;
                // Fields are compared in serialization order, and the first mismatch returns
                // false.
                if (!this.settings.Equals(other.settings))
                {
                    return false;
                }
                if (!this.target.Equals(other.target))
                {
                    return false;
                }
                if (!this.options.Equals(other.options))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator ==(ControlMessage left, ControlMessage right)
        {
            // Two null references are equal, and a null left with a non-null right is not.
            // Otherwise Equals decides, and it returns false for a null right.
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }
        public static bool operator !=(ControlMessage left, ControlMessage right)
        {
            return !(left == right);
        }
        public override void Write(BinaryWriter writer)
        {
            try
            {
                settings.Write(writer);
                // The target enum goes through WriteEnum rather than a Write method of its own,
                // and Read uses ReadEnum at the matching position.
                SerializableObject.WriteEnum<TargetRef>(target, writer);
                options.Write(writer);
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
                TypeCodes.ReadInstance(reader, out settings);
                target = (TargetRef)SerializableObject.ReadEnum<TargetRef>(reader);
                TypeCodes.ReadInstance(reader, out options);
                // Kind becomes Loaded only after all three fields have been read. Any exception
                // marks it Faulted and is rethrown to the caller.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
