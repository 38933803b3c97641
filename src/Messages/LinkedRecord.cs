/*
 * Carries a Handle mode and two Unicode strings, and serializes them as the enum followed by the
 * first string and then the second. Read restores them in that order and sets Kind to Loaded, or
 * to Faulted before rethrowing if any step throws. Two records are equal when all three fields are
 * equal. The hash code is constant, so it never contradicts Equals.
 */
using System;
using System.IO;

namespace Messages
{
    [Brimeto.Types.Data]
    internal class LinkedRecord : SerializableValue
    {
        private Handle mode;
        private UnicodeStringValue first;
        private UnicodeStringValue second;

        public const ushort TypeCode = 65290;

        public LinkedRecord()
        {
            // The default constructor starts with Handle.None and empty strings, so Write never meets
            // a null field.
            this.mode = Handle.None;
            this.first = new UnicodeStringValue();
            this.second = new UnicodeStringValue();
        }

        /// <summary>
        /// Stores the arguments as given, so both strings must be non-null before Write or Equals
        /// is called.
        /// </summary>
        public LinkedRecord(Handle mode, UnicodeStringValue first, UnicodeStringValue second)
        {
            this.mode = mode;
            this.first = first;
            this.second = second;
        }

        public Handle Mode
        {
            get { return this.mode; }
            set { this.mode = value; }
        }

        public UnicodeStringValue First
        {
            get { return this.first; }
            set { this.first = value; }
        }

        public UnicodeStringValue Second
        {
            get { return this.second; }
            set { this.second = value; }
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
            if (obj.GetType() == typeof(LinkedRecord))
            {
                LinkedRecord other = (LinkedRecord)obj;
                // All three fields must match, and mode is compared first, so a mode mismatch ends
                // the check before either string is compared.
                return this.mode.Equals(other.mode)
                    && this.first.Equals(other.first)
                    && this.second.Equals(other.second);
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Two nulls count as equal and a null left side as unequal; a null right side reaches
        /// Equals, which returns false.
        /// </summary>
        public static bool operator ==(LinkedRecord left, LinkedRecord right)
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

        public static bool operator !=(LinkedRecord left, LinkedRecord right)
        {
            return !(left == right);
        }

        public override void Write(BinaryWriter writer)
        {
            // The enum goes through the shared WriteEnum helper, while each string writes itself.
            SerializableObject.WriteEnum<Handle>(this.mode, writer);
            this.first.Write(writer);
            this.second.Write(writer);
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The ReadEnum result is cast back to Handle, and the read order must stay mode,
                // first, second to match Write.
                this.mode = (Handle)SerializableObject.ReadEnum<Handle>(reader);
                TypeCodes.ReadInstance<UnicodeStringValue>(reader, out this.first);
                TypeCodes.ReadInstance<UnicodeStringValue>(reader, out this.second);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind becomes Faulted before the exception propagates, and any fields read before
                // the failure keep their new values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
