using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Current frame reply. It has the same layout as VideoFrame2, except that a document record
    /// sits where the format record was, so the two are not interchangeable on the wire.
    /// </summary>
    [Element]
    internal class VideoFrame3 : ValueKindTwo<VideoFrame3>
    {
        private UInt32Value primaryBuffer;
        private TransferMode source;
        private UInt32Value secondaryBuffer;
        private UInt32Value extraBuffer;
        private ByteValue extraParameters;
        private ByteValue parameters;
        private DocumentRecord overlay;
        private SessionState metadata;
        private BlobValue region;
        private Brimeto.Core.XnpProtocol.RequestStatus status;
        private ViewKind quality;

        /// <summary>
        /// 6 distinguishes this layout from VideoFrame2, which uses 4.
        /// </summary>
        public const byte TypeId = 6;

        /// <summary>
        /// All reference fields start as fresh instances, so Write never meets a null on a default
        /// object.
        /// </summary>
        public VideoFrame3()
        {
            primaryBuffer = new UInt32Value();
            source = TransferMode.Idle;
            secondaryBuffer = new UInt32Value();
            extraBuffer = new UInt32Value();
            extraParameters = new ByteValue();
            parameters = new ByteValue();
            overlay = new DocumentRecord();
            metadata = new SessionState();
            region = new BlobValue();
            status = Brimeto.Core.XnpProtocol.RequestStatus.Ok;
            quality = ViewKind.Unknown;
        }

        /// <summary>
        /// Arguments are stored as given; any null surfaces later when Write reaches that field.
        /// </summary>
        public VideoFrame3(UInt32Value primaryBuffer, TransferMode source, UInt32Value secondaryBuffer, UInt32Value extraBuffer, ByteValue extraParameters, ByteValue parameters, DocumentRecord overlay, SessionState metadata, BlobValue region, Brimeto.Core.XnpProtocol.RequestStatus status, ViewKind quality)
        {
            this.primaryBuffer = primaryBuffer;
            this.source = source;
            this.secondaryBuffer = secondaryBuffer;
            this.extraBuffer = extraBuffer;
            this.extraParameters = extraParameters;
            this.parameters = parameters;
            this.overlay = overlay;
            this.metadata = metadata;
            this.region = region;
            this.status = status;
            this.quality = quality;
        }

        public UInt32Value PrimaryBuffer
        {
            get { return this.primaryBuffer; }
            set { this.primaryBuffer = value; }
        }

        public TransferMode Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        public UInt32Value SecondaryBuffer
        {
            get { return this.secondaryBuffer; }
            set { this.secondaryBuffer = value; }
        }

        public UInt32Value ExtraBuffer
        {
            get { return this.extraBuffer; }
            set { this.extraBuffer = value; }
        }

        public ByteValue ExtraParameters
        {
            get { return this.extraParameters; }
            set { this.extraParameters = value; }
        }

        public ByteValue Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        public DocumentRecord Overlay
        {
            get { return this.overlay; }
            set { this.overlay = value; }
        }

        public SessionState Metadata
        {
            get { return this.metadata; }
            set { this.metadata = value; }
        }

        public BlobValue Region
        {
            get { return this.region; }
            set { this.region = value; }
        }

        public Brimeto.Core.XnpProtocol.RequestStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public ViewKind Quality
        {
            get { return this.quality; }
            set { this.quality = value; }
        }

        override public string Label
        {
            get { return "VideoFrame3"; }
        }

        public override byte Port
        {
            get { return TypeId; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Level
        {
            get { return 27; }
        }

        /// <summary>
        /// Order: primary buffer, source, secondary and extra buffers, extra parameters,
        /// parameters, overlay, metadata, region, status, quality. It must match Read exactly.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.PrimaryBuffer.Write(writer);
                SerializableObject.WriteEnum<TransferMode>(Source, writer);
                SecondaryBuffer.Write(writer);
                ExtraBuffer.Write(writer);
                ExtraParameters.Write(writer);
                Parameters.Write(writer);
                // The overlay takes the slot that Format occupies in VideoFrame2; its encoded size
                // comes from DocumentRecord.
                Overlay.Write(writer);
                Metadata.Write(writer);
                Region.Write(writer);
                SerializableObject.WriteEnum<Brimeto.Core.XnpProtocol.RequestStatus>(Status, writer);
                SerializableObject.WriteEnum<ViewKind>(Quality, writer);
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; a partial message may already be on the stream.
                throw;
            }
        }

        /// <summary>
        /// The size argument is unused; the field sequence alone decides how much is read.
        /// </summary>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance<UInt32Value>(reader, out primaryBuffer);
                Source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<UInt32Value>(reader, out secondaryBuffer);
                TypeCodes.ReadInstance<UInt32Value>(reader, out extraBuffer);
                TypeCodes.ReadInstance<ByteValue>(reader, out extraParameters);
                TypeCodes.ReadInstance<ByteValue>(reader, out parameters);
                // Replaces the overlay with a newly read instance.
                TypeCodes.ReadInstance<DocumentRecord>(reader, out overlay);
                TypeCodes.ReadInstance<SessionState>(reader, out metadata);
                TypeCodes.ReadInstance<BlobValue>(reader, out region);
                Status = (Brimeto.Core.XnpProtocol.RequestStatus)SerializableObject.ReadEnum<Brimeto.Core.XnpProtocol.RequestStatus>(reader);
                Quality = (ViewKind)SerializableObject.ReadEnum<ViewKind>(reader);
                // Set only once quality, the final field, has been read.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Fields read before the failure keep their new values; Faulted flags the mix and
                // the exception continues upward.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
