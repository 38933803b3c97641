/*
 * Defines the StartStreamWithData request: three 32-bit values, First, Second and Third, followed
 * by a blob. Write emits them in that order and Read consumes them in the same order. Each field's
 * position on the stream is therefore fixed by the order of these calls, not by the property
 * names. Read sets Kind to Loaded after the blob parses, or to Faulted before rethrowing if any
 * step throws. StartStreamWithDataResponse shares its TypeCode 211, Label, Level and Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    [Brimeto.Types.UsesMapping]
    class StartStreamWithDataRequest : ValueRecord<StartStreamWithDataRequest>
    {
        private UInt32Value _first;
        private UInt32Value _second;
        private UInt32Value _third;
        private BlobValue _trailer;
        public const byte TypeCode = 211;

        /// <summary>
        /// Every field starts as a fresh instance, so a default-constructed request serializes
        /// without null references.
        /// </summary>
        public StartStreamWithDataRequest()
        {
            _first = new UInt32Value();
            _second = new UInt32Value();
            _third = new UInt32Value();
            _trailer = new BlobValue();
        }

        public StartStreamWithDataRequest(UInt32Value first, UInt32Value second, UInt32Value third, BlobValue trailer)
        {
            _first = first;
            _second = second;
            _third = third;
            _trailer = trailer;
        }

        public UInt32Value First
        {
            get { return _first; }
            set { _first = value; }
        }
        public UInt32Value Second
        {
            get { return _second; }
            set { _second = value; }
        }
        /// <summary>
        /// Only Third carries this FieldLabel, the same label BounceRequest puts on its Data
        /// property.
        /// </summary>
        [FieldLabel("chk:Data")]
        public UInt32Value Third
        {
            get { return _third; }
            set { _third = value; }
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
            get { return "StartStreamWithData"; }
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
                return (UInt16Value)2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The order of these calls is the wire order: First, Second, Third, then the blob.
                // Read must mirror it exactly.
                _first.Write(writer);
                _second.Write(writer);
                _third.Write(writer);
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
                // Reads start from the first value because Write puts it first. A throw partway
                // through leaves the earlier fields already replaced.
                TypeCodes.ReadInto(reader, out _first);
                TypeCodes.ReadInto(reader, out _second);
                TypeCodes.ReadInto(reader, out _third);
                TypeCodes.ReadInto(reader, out _trailer);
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
