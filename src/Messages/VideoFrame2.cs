using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Reply that puts the primary buffer ahead of source and adds an extra buffer and a trailing
    /// quality enum, so it is not wire compatible with VideoFrame even where the field names are
    /// shared.
    /// </summary>
    [Obsolete]
    [Element]
    internal class VideoFrame2 : ValueKindTwo<VideoFrame2>
    {
        private UInt32Value primaryBuffer;
        private TransferMode source;
        private UInt32Value secondaryBuffer;
        private UInt32Value extraBuffer;
        private ByteValue extraParameters;
        private ByteValue parameters;
        private TenFieldRecord format;
        private SessionState metadata;
        private BlobValue region;
        private Brimeto.Core.XnpProtocol.RequestStatus status;
        private ViewKind quality;

        /// <summary>
        /// Matches Port; this value is how the reply is told apart from VideoFrame, which uses 3.
        /// </summary>
        public const byte TypeId = 4;

        /// <summary>
        /// Every reference field is non-null after construction, so Write works on a default
        /// instance.
        /// </summary>
        public VideoFrame2()
        {
            primaryBuffer = new UInt32Value();
            source = TransferMode.Idle;
            secondaryBuffer = new UInt32Value();
            extraBuffer = new UInt32Value();
            extraParameters = new ByteValue();
            parameters = new ByteValue();
            format = new TenFieldRecord();
            metadata = new SessionState();
            region = new BlobValue();
            status = Brimeto.Core.XnpProtocol.RequestStatus.Ok;
            quality = ViewKind.Unknown;
        }

        /// <summary>
        /// Arguments are stored without checks, so a null argument only shows up as a failure
        /// inside Write.
        /// </summary>
        public VideoFrame2(UInt32Value primaryBuffer, TransferMode source, UInt32Value secondaryBuffer, UInt32Value extraBuffer, ByteValue extraParameters, ByteValue parameters, TenFieldRecord format, SessionState metadata, BlobValue region, Brimeto.Core.XnpProtocol.RequestStatus status, ViewKind quality)
        {
            this.primaryBuffer = primaryBuffer;
            this.source = source;
            this.secondaryBuffer = secondaryBuffer;
            this.extraBuffer = extraBuffer;
            this.extraParameters = extraParameters;
            this.parameters = parameters;
            this.format = format;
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

        public TenFieldRecord Format
        {
            get { return this.format; }
            set { this.format = value; }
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
            get { return "VideoFrame2"; }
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
        /// Order: primary buffer, source, secondary and extra buffers, extra parameters before
        /// parameters, format, metadata, region, status, quality. Read mirrors this exactly, so
        /// change both together.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.PrimaryBuffer.Write(writer);
                SerializableObject.WriteEnum<TransferMode>(Source, writer);
                SecondaryBuffer.Write(writer);
                ExtraBuffer.Write(writer);
                // Extra parameters come before parameters here, the reverse of VideoFrame.
                ExtraParameters.Write(writer);
                Parameters.Write(writer);
                Format.Write(writer);
                Metadata.Write(writer);
                Region.Write(writer);
                SerializableObject.WriteEnum<Brimeto.Core.XnpProtocol.RequestStatus>(Status, writer);
                // Quality is the last field; a peer that stops after status leaves these bytes
                // unread.
                SerializableObject.WriteEnum<ViewKind>(Quality, writer);
            }
            catch (Exception ex)
            {
                // Rethrows unchanged; the writer may hold a partial message.
                throw;
            }
        }

        /// <summary>
        /// The size argument is unused, so the reader is never checked against or advanced to the
        /// declared size.
        /// </summary>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                // Each out read swaps in a new instance rather than filling the existing one.
                TypeCodes.ReadInstance<UInt32Value>(reader, out primaryBuffer);
                Source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                TypeCodes.ReadInstance<UInt32Value>(reader, out secondaryBuffer);
                TypeCodes.ReadInstance<UInt32Value>(reader, out extraBuffer);
                TypeCodes.ReadInstance<ByteValue>(reader, out extraParameters);
                TypeCodes.ReadInstance<ByteValue>(reader, out parameters);
                TypeCodes.ReadInstance<TenFieldRecord>(reader, out format);
                TypeCodes.ReadInstance<SessionState>(reader, out metadata);
                TypeCodes.ReadInstance<BlobValue>(reader, out region);
                Status = (Brimeto.Core.XnpProtocol.RequestStatus)SerializableObject.ReadEnum<Brimeto.Core.XnpProtocol.RequestStatus>(reader);
                Quality = (ViewKind)SerializableObject.ReadEnum<ViewKind>(reader);
                // Set only after the last field, quality, has been read.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // The exception still propagates; fields read so far keep their new values.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
