/*
 * Models a UDP video frame as eleven fields mixing 32-bit values, bytes, records, a session state,
 * a blob and three enums, and converts it to and from a binary stream. Write emits the fields in
 * declaration order, using WriteEnum for kind10, status and flags and each object's own Write for
 * the rest. Read mirrors that sequence, replacing fields one at a time. It sets Kind to Loaded on
 * success, or to Faulted before rethrowing. Both constructors assign all eleven fields: the
 * parameterless one uses empty-constructed objects and fixed enum starting states.
 */
namespace Messages
{
    [Element]
    internal class VideoFrameUdpMessage : ValueKindTwo<VideoFrameUdpMessage>
    {
        /// <summary>
        /// These declarations follow the wire order used by Write and Read, so reordering or
        /// inserting a field needs the same change in both methods.
        /// </summary>
        private UInt32Value sequence;

        private TransferMode kind10;

        private UInt32Value data;

        private UInt32Value metadata;

        private ByteValue header;

        private ByteValue footer;

        private DocumentRecord frameInfo;

        private SessionState timing;

        private BlobValue options;

        private Brimeto.Core.XnpProtocol.RequestStatus status;

        private ViewKind flags;

        public const byte MessageCode = 9;

        public VideoFrameUdpMessage()
        {
            sequence = new UInt32Value();
            kind10 = TransferMode.Idle;
            data = new UInt32Value();
            metadata = new UInt32Value();
            header = new ByteValue();
            footer = new ByteValue();
            frameInfo = new DocumentRecord();
            timing = new SessionState();
            options = new BlobValue();
            // Enums start at RequestStatus.Ok, ViewKind.Unknown and TransferMode.Idle, while every
            // object field gets its parameterless form.
            status = Brimeto.Core.XnpProtocol.RequestStatus.Ok;
            flags = ViewKind.Unknown;
        }

        /// <summary>
        /// All arguments are stored as given with no checks. A null object argument causes
        /// NullReferenceException in Write when its turn comes, after earlier fields have already
        /// gone to the stream.
        /// </summary>
        public VideoFrameUdpMessage(UInt32Value sequence, TransferMode kind10, UInt32Value data, UInt32Value metadata, ByteValue header, ByteValue footer, DocumentRecord frameInfo, SessionState timing, BlobValue options, Brimeto.Core.XnpProtocol.RequestStatus status, ViewKind flags)
        {
            this.sequence = sequence;
            this.kind10 = kind10;
            this.data = data;
            this.metadata = metadata;
            this.header = header;
            this.footer = footer;
            this.frameInfo = frameInfo;
            this.timing = timing;
            this.options = options;
            this.status = status;
            this.flags = flags;
        }

        public UInt32Value Sequence
        {
            get
            {
                return sequence;
            }

            set
            {
                sequence = value;
            }
        }

        public TransferMode Kind10
        {
            get
            {
                return kind10;
            }

            set
            {
                kind10 = value;
            }
        }

        public UInt32Value Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public UInt32Value Metadata
        {
            get
            {
                return metadata;
            }

            set
            {
                metadata = value;
            }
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

        public ByteValue Footer
        {
            get
            {
                return footer;
            }

            set
            {
                footer = value;
            }
        }

        public DocumentRecord FrameInfo
        {
            get
            {
                return frameInfo;
            }

            set
            {
                frameInfo = value;
            }
        }

        public SessionState Timing
        {
            get
            {
                return timing;
            }

            set
            {
                timing = value;
            }
        }

        public BlobValue Options
        {
            get
            {
                return options;
            }

            set
            {
                options = value;
            }
        }

        public Brimeto.Core.XnpProtocol.RequestStatus Status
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

        public ViewKind Flags
        {
            get
            {
                return flags;
            }

            set
            {
                flags = value;
            }
        }

        public override byte Port => MessageCode;

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override string Label => "VideoFrameUdp";

        public override byte Level => 27;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // Data and metadata are adjacent 32-bit values, and header and footer are adjacent
                // bytes, so swapping either pair here or in Read would not throw but would
                // exchange their values on the wire.
                sequence.Write(writer);
                SerializableObject.WriteEnum<TransferMode>(kind10, writer);
                data.Write(writer);
                metadata.Write(writer);
                header.Write(writer);
                footer.Write(writer);
                frameInfo.Write(writer);
                timing.Write(writer);
                options.Write(writer);
                // The two trailing enums close the record; status must be written and read before
                // flags so each enum lands in its own slot.
                SerializableObject.WriteEnum<Brimeto.Core.XnpProtocol.RequestStatus>(status, writer);
                SerializableObject.WriteEnum<ViewKind>(flags, writer);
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
                TypeCodes.ReadInstance(reader, out sequence);
                kind10 = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance(reader, out data);
                TypeCodes.ReadInstance(reader, out metadata);
                TypeCodes.ReadInstance(reader, out header);
                TypeCodes.ReadInstance(reader, out footer);
                TypeCodes.ReadInstance(reader, out frameInfo);
                TypeCodes.ReadInstance(reader, out timing);
                TypeCodes.ReadInstance(reader, out options);
                // If reading status throws, the nine earlier fields already hold new data while
                // status and flags keep their old values. If flags fails, only flags is stale.
                status = (Brimeto.Core.XnpProtocol.RequestStatus)SerializableObject.ReadEnum<Brimeto.Core.XnpProtocol.RequestStatus>(reader);
                flags = (ViewKind)SerializableObject.ReadEnum<ViewKind>(reader);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Setting Faulted before the rethrow lets a caller that catches the exception see
                // from Kind that this instance is only partly read.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
