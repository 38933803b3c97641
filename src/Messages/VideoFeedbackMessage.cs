/*
 * Represents video feedback as a header byte, a transfer mode and two 32-bit values, converted to
 * and from a binary stream. Write emits header, status as an enum, payload and extra in that
 * order. Read parses the same order, replacing each field as it goes, and records Loaded or
 * Faulted in Kind.
 */
namespace Messages
{
    [Value]
    internal class VideoFeedbackMessage : ValueKindOne<VideoFeedbackMessage>
    {
        private ByteValue header;

        private TransferMode status;

        private UInt32Value payload;

        private UInt32Value extra;

        public const byte MessageCode = 7;

        public VideoFeedbackMessage()
        {
            // All four fields start from their parameterless forms and Idle, so a fresh instance
            // can be written without setup.
            header = new ByteValue();
            status = TransferMode.Idle;
            payload = new UInt32Value();
            extra = new UInt32Value();
        }

        /// <summary>
        /// Arguments are stored as given; a null header, payload or extra makes Write throw
        /// NullReferenceException at that field.
        /// </summary>
        public VideoFeedbackMessage(ByteValue header, TransferMode status, UInt32Value payload, UInt32Value extra)
        {
            this.header = header;
            this.status = status;
            this.payload = payload;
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

        public UInt32Value Payload
        {
            get
            {
                return payload;
            }

            set
            {
                payload = value;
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

        public override string Label => "VideoFeedback";

        public override byte Level => 27;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                header.Write(writer);
                SerializableObject.WriteEnum<TransferMode>(status, writer);
                // Payload and extra have the same type, so swapping their order here or in Read
                // would not fail but would silently exchange their values.
                payload.Write(writer);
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
                status = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out payload);
                TypeCodes.ReadInstance(reader, out extra);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Faulted is recorded before rethrowing. Fields read before the failure, such as
                // header and status when payload fails, keep their new values.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
