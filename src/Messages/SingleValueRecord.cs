/*
 * Wraps a single Handle value, written and read as one enum through the SerializableObject
 * helpers. Equality depends on that value alone. Read sets Kind to Loaded on success, or to
 * Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
    [Brimeto.Types.Data]
    internal class SingleValueRecord : SerializableValue
    {
        private Handle mode;

        public const ushort TypeCode = 65289;

        public SingleValueRecord()
        {
            // Handle.None gives a default that Write can serialize without the caller setting
            // Mode.
            this.mode = Handle.None;
        }

        public SingleValueRecord(Handle mode)
        {
            this.mode = mode;
        }

        public Handle Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public override ushort TypeId
        {
            get { return TypeCode; }
        }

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
            if (obj.GetType() == typeof(SingleValueRecord))
            {
                SingleValueRecord other = (SingleValueRecord)obj;
                // Only the mode is compared, so two records holding the same Handle are equal.
                return this.mode.Equals(other.mode);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Example: null == null is true, null == record is false, and record == null goes through
        /// Equals and returns false at its null check.
        /// </summary>
        public static bool operator ==(SingleValueRecord left, SingleValueRecord right)
        {
            if ((object)left == null && (object)right == null)
            {
                return true;
            }
            if ((object)left == null)
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(SingleValueRecord left, SingleValueRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            SerializableObject.WriteEnum<Handle>(this.mode, writer);
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Only the enum is read, so the stream advances by exactly what ReadEnum consumes.
                this.mode = (Handle)SerializableObject.ReadEnum<Handle>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind becomes Faulted before the exception reaches the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
