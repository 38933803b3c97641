using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Current frame capture request, without Obsolete. Its layout is identical to IssueVideoFrame2
    /// and only the id differs, so the id alone decides which reply type the device is asked for.
    /// </summary>
    [Value]
    internal class IssueVideoFrame3 : ValueKindOne<IssueVideoFrame3>
    {
        private ByteValue parameters;
        private ConnectionState2 kind9;
        private TransferMode source;
        private UInt32Value buffer;
        /// <summary>
        /// The port code of this message; Port returns it. 1 is taken by IssueVideoFrame2.
        /// </summary>
        public const byte TypeId = 5;

        /// <summary>
        /// Defaults are non-null, so Write is valid on a new instance.
        /// </summary>
        public IssueVideoFrame3()
        {
            parameters = new ByteValue();
            kind9 = ConnectionState2.Disconnected;
            source = TransferMode.Idle;
            buffer = new UInt32Value();
        }

        public IssueVideoFrame3(ByteValue parameters, ConnectionState2 kind9, TransferMode source, UInt32Value buffer)
        {
            this.parameters = parameters;
            this.kind9 = kind9;
            this.source = source;
            this.buffer = buffer;
        }

        public ByteValue Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        public ConnectionState2 Kind9
        {
            get { return this.kind9; }
            set { this.kind9 = value; }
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
            get { return "IssueVideoFrame3"; }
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
                // Same order as Read: byte value, connection state, source, then buffer.
                Parameters.Write(writer);
                SerializableObject.WriteEnum<ConnectionState2>(Kind9, writer);
                SerializableObject.WriteEnum<TransferMode>(Source, writer);
                Buffer.Write(writer);
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; partial bytes stay on the stream.
                throw;
            }
        }

        /// <summary>
        /// The size argument is ignored; four fields are read in fixed order.
        /// </summary>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance<ByteValue>(reader, out parameters);
                Kind9 = (ConnectionState2)SerializableObject.ReadEnum<ConnectionState2>(reader);
                Source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<UInt32Value>(reader, out buffer);
                // Reached only if all four fields parsed, so Loaded means a complete request.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Partial state is flagged before the exception continues upward.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
