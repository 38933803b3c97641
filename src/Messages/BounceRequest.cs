/*
 * Defines the Bounce request, a message carrying one 32-bit value followed by a blob. Write puts
 * Data and then Trailer on the stream, and Read takes them back in that same order. The two
 * methods must change together, or every field after a change is read from the wrong bytes. Read
 * marks the message Loaded only after both fields parse, and sets it to Faulted before rethrowing
 * if either read throws. Port, Label, Level and Descriptor match BounceResponse, which shares
 * TypeCode 210.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    [Brimeto.Types.UsesMapping]
    class BounceRequest : ValueRecord<BounceRequest>
    {
        private UInt32Value _data;
        private BlobValue _trailer;
        public const byte TypeCode = 210;

        /// <summary>
        /// Both fields get fresh instances, so a default-constructed request can be written without
        /// null fields.
        /// </summary>
        public BounceRequest()
        {
            _data = new UInt32Value();
            _trailer = new BlobValue();
        }

        public BounceRequest(UInt32Value data, BlobValue trailer)
        {
            _data = data;
            _trailer = trailer;
        }

        [FieldLabel("chk:Data")]
        public UInt32Value Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public BlobValue Trailer
        {
            get { return _trailer; }
            set { _trailer = value; }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                // Returns false whatever the field contents, so a Bounce request is never reported
                // as a default value.
                return false;
            }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "Bounce"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)10;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _data.Write(writer);
                _trailer.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                TypeCodes.ReadInto(reader, out _data);
                TypeCodes.ReadInto(reader, out _trailer);
                // Set only after both reads return, so Loaded means every field was parsed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
