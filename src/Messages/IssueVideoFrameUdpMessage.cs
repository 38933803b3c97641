/*
 * Represents a UDP video-frame issue message made of a header byte, a connection state, a transfer
 * mode and a 32-bit value, and converts it to and from a binary stream. Write emits header, then
 * the two enums, then extra. Read parses the same sequence and flags the result in Kind.
 */
namespace Messages
{
    [Value]
    internal class IssueVideoFrameUdpMessage : ValueKindOne<IssueVideoFrameUdpMessage>
    {
        private ByteValue header;

        private ConnectionState2 target;

        private TransferMode status;

        private UInt32Value extra;

        /// <summary>
        /// Port returns this constant, so changing it changes the value every instance reports as
        /// its Port.
        /// </summary>
        public const byte MessageCode = 8;

        public IssueVideoFrameUdpMessage()
        {
            header = new ByteValue();
            // The parameterless constructor starts in the Disconnected and Idle enum states, with
            // empty-constructed wrappers for header and extra.
            target = ConnectionState2.Disconnected;
            status = TransferMode.Idle;
            extra = new UInt32Value();
        }

        public IssueVideoFrameUdpMessage(ByteValue header, ConnectionState2 target, TransferMode status, UInt32Value extra)
        {
            this.header = header;
            this.target = target;
            this.status = status;
            this.extra = extra;
        }

        public ByteValue Header
        {
            get
            {
                return header;
            }

            set
            {
                header = value;
            }
        }

        public ConnectionState2 Target
        {
            get
            {
                return target;
            }

            set
            {
                target = value;
            }
        }

        public TransferMode Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public UInt32Value Extra
        {
            get
            {
                return extra;
            }

            set
            {
                extra = value;
            }
        }

        public override byte Port => MessageCode;

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override string Label => "IssueVideoFrameUdp";

        public override byte Level => 27;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                // Two enums are written back to back between header and extra. Read must take
                // target before status, since swapping them would read each from the other's slot.
                SerializableObject.WriteEnum<ConnectionState2>(target, writer);
                SerializableObject.WriteEnum<TransferMode>(status, writer);
                extra.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out header);
                target = (ConnectionState2)SerializableObject.ReadEnum<ConnectionState2>(reader);
                status = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out extra);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is set before the exception propagates, so a caller that catches it can
                // still tell from Kind that the fields may be only partly read.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
