using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Request asking the device to capture a frame. The layout is parameters, connection state,
    /// source, buffer, and Read must follow the same order.
    /// </summary>
    [Obsolete]
    [Value]
    internal class IssueVideoFrame2 : ValueKindOne<IssueVideoFrame2>
    {
        private ByteValue parameters;
        private ConnectionState2 kind8;
        private TransferMode source;
        private UInt32Value buffer;

        /// <summary>
        /// Kept equal to Port; the reply to this request uses a different id.
        /// </summary>
        public const byte TypeId = 1;

        /// <summary>
        /// Fields start non-null so a default-built request can be written straight away.
        /// </summary>
        public IssueVideoFrame2()
        {
            parameters = new ByteValue();
            kind8 = ConnectionState2.Disconnected;
            source = TransferMode.Idle;
            buffer = new UInt32Value();
        }

        public IssueVideoFrame2(ByteValue parameters, ConnectionState2 kind8, TransferMode source, UInt32Value buffer)
        {
            this.parameters = parameters;
            this.kind8 = kind8;
            this.source = source;
            this.buffer = buffer;
        }

        public ByteValue Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        public ConnectionState2 Kind8
        {
            get { return this.kind8; }
            set { this.kind8 = value; }
        }

        public TransferMode Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        public UInt32Value Buffer
        {
            get { return this.buffer; }
            set { this.buffer = value; }
        }

        override public string Label
        {
            get { return "IssueVideoFrame2"; }
        }

        public override byte Port
        {
            get { return TypeId; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Level
        {
            get { return 27; }
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Order must match Read: byte value, two enums, then the 32-bit buffer.
                Parameters.Write(writer);
                SerializableObject.WriteEnum<ConnectionState2>(Kind8, writer);
                SerializableObject.WriteEnum<TransferMode>(Source, writer);
                Buffer.Write(writer);
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; bytes already written stay on the stream.
                throw;
            }
        }

        /// <summary>
        /// The size argument is ignored; the fixed field order sets how far the reader advances.
        /// </summary>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance<ByteValue>(reader, out parameters);
                Kind8 = (ConnectionState2)SerializableObject.ReadEnum<ConnectionState2>(reader);
                Source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<UInt32Value>(reader, out buffer);
                // Reached only once all four fields are read, so Loaded means the request is
                // complete.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Marks the message as partially filled before the exception propagates to the
                // caller.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
