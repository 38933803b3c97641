/*
 * Defines the Stop request: a StopReason followed by a 32-bit value. Write serializes the reason
 * through SerializableObject and then has the value write itself. Read mirrors this, casting the
 * object read back to StopReason before reading the value, so the reason must stay first on both
 * sides. Kind becomes Loaded after both fields parse, or Faulted before the exception is rethrown.
 * It uses TypeCode 217 and the Stop label.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    class StopRequest : ValueRecord<StopRequest>
    {
        private StopReason _reason;
        private UInt32Value _data;
        public const byte TypeCode = 217;

        #region Constructors
        public StopRequest()
        {
            // Both fields get fresh instances, so a default-constructed request can be written.
            _reason = new StopReason();
            _data = new UInt32Value();
        }

        public StopRequest(StopReason reason, UInt32Value data)
        {
            _reason = reason;
            _data = data;
        }
        #endregion

        #region Properties
        public StopReason Reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        public UInt32Value Data
        {
            get { return _data; }
            set { _data = value; }
        }
        #endregion

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        #region XnpStream_Stop Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "Stop"; }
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
                // The reason goes first and through SerializableObject rather than its own Write,
                // and Read uses ReadObject with the same type argument.
                SerializableObject.WriteObject<StopReason>(_reason, writer);
                _data.Write(writer);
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
                // The reason is read first because Write emits it first; the value's bytes follow
                // it on the stream.
                _reason = (StopReason)SerializableObject.ReadObject<StopReason>(reader);
                TypeCodes.ReadInto(reader, out _data);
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
