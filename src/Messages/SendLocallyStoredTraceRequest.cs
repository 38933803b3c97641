/*
 * Defines the SendLocallyStoredTrace request: two 32-bit values, Start and End, followed by a list
 * of EndpointPair entries. Write emits Start, End, then the list, and Read fills the fields in
 * that same order, so reordering either side shifts every later field. Read sets Kind to Loaded
 * only after all three fields parse. If any read throws, Kind becomes Faulted and the exception is
 * rethrown; fields read before the failure keep their new values. Its Descriptor, 100, differs
 * from the 2 or 10 returned by the other messages here.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    class SendLocallyStoredTraceRequest : ValueRecord<SendLocallyStoredTraceRequest>
    {
        private UInt32Value _start;
        private UInt32Value _end;
        private ItemList<EndpointPair> _traces;
        public const byte TypeCode = 218;

        /// <summary>
        /// Every field gets a fresh instance, including an empty trace list, so a
        /// default-constructed request can be written.
        /// </summary>
        public SendLocallyStoredTraceRequest()
        {
            _start = new UInt32Value();
            _end = new UInt32Value();
            _traces = new ItemList<EndpointPair>();
        }

        /// <summary>
        /// The given objects are stored as passed; a null argument surfaces as an exception only
        /// when Write reaches that field.
        /// </summary>
        public SendLocallyStoredTraceRequest(UInt32Value start, UInt32Value end, ItemList<EndpointPair> traces)
        {
            _start = start;
            _end = end;
            _traces = traces;
        }

        public UInt32Value Start
        {
            get { return _start; }
            set { _start = value; }
        }
        public UInt32Value End
        {
            get { return _end; }
            set { _end = value; }
        }
        /// <summary>
        /// Exposes the list as an array. The setter replaces the stored list with one converted
        /// from the given array rather than adding to it.
        /// </summary>
        public EndpointPair[] Traces
        {
            get { return (EndpointPair[])_traces; }
            set { _traces = (ItemList<EndpointPair>)value; }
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
            get { return "SendLocallyStoredTrace"; }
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
            get { return (UInt16Value)100; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _start.Write(writer);
                _end.Write(writer);
                _traces.Write(writer);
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
                TypeCodes.ReadInto(reader, out _start);
                TypeCodes.ReadInto(reader, out _end);
                TypeCodes.ReadInto(reader, out _traces);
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
