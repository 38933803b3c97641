/*
 * Groups three DataBlock parts (header, payload and footer) into one persistable record that can
 * be compared by value and written to or read from a binary stream. Write and Read walk the parts
 * in the same order, so Read takes back each part of a record that Write produced into the field
 * it came from.
 */
using System;
using System.IO;

namespace App.Serialization
{
    [Persistable]
    internal class RecordBlock : SerializableBase
    {
        private DataBlock header;
        private DataBlock payload;
        private DataBlock footer;

        /// <summary>
        /// Each part starts as a new DataBlock, so a default-built record holds no null parts.
        /// </summary>
        public RecordBlock()
        {
            this.header = new DataBlock();
            this.payload = new DataBlock();
            this.footer = new DataBlock();
        }

        public RecordBlock(DataBlock a, DataBlock b, DataBlock c)
        {
            this.header = a;
            this.payload = b;
            this.footer = c;
        }

        public DataBlock Header
        {
            get { return this.header; }
            set { this.header = value; }
        }

        public DataBlock Payload
        {
            get { return this.payload; }
            set { this.payload = value; }
        }

        public DataBlock Footer
        {
            get { return this.footer; }
            set { this.footer = value; }
        }

        public override ushort Tag
        {
            get { return 6982; }
        }

        public override ushort Revision
        {
            get { return 1; }
        }

        public override byte Category
        {
            get { return 27; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Compares header, payload and footer in that order and stops at the first difference; an
        /// object of any other runtime type is left to base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != typeof(RecordBlock))
            {
                return base.Equals(obj);
            }
            RecordBlock other = (RecordBlock)obj;
            if (!this.header.Equals((object)other.header)) return false;
            if (!this.payload.Equals((object)other.payload)) return false;
            if (!this.footer.Equals((object)other.footer)) return false;
            return true;
        }

        public static bool operator ==(RecordBlock a, RecordBlock b)
        {
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null)
            {
                return false;
            }
            return a.Equals((object)b);
        }

        public static bool operator !=(RecordBlock a, RecordBlock b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Each part writes itself through its d method. The header, payload, footer order must
        /// match Read, or stored data would be decoded into the wrong fields.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            this.header.d(writer);
            this.payload.d(writer);
            this.footer.d(writer);
        }

        /// <summary>
        /// version is ignored. y becomes Sentinel.b only after all three parts decode; on any
        /// exception it becomes Sentinel.d and the exception is rethrown.
        /// </summary>
        public override void Read(BinaryReader reader, int version)
        {
            try
            {
                ValueCodec.b<DataBlock>(reader, out this.header);
                ValueCodec.b<DataBlock>(reader, out this.payload);
                ValueCodec.b<DataBlock>(reader, out this.footer);
                this.y = Sentinel.b;
            }
            catch (Exception)
            {
                this.y = Sentinel.d;
                throw;
            }
        }
    }
}
