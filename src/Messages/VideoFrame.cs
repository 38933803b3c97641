using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Reply to a frame capture request, sent back by the device. Fields go on the stream in
    /// exactly the order Write lists them, with no tags or lengths between them, so Read must
    /// consume them in that same order.
    /// </summary>
    [Obsolete()]
    [Element]
    internal class VideoFrame : ValueKindTwo<VideoFrame>
    {
        private TransferMode source;
        private UInt32Value primaryBuffer;
        private UInt32Value secondaryBuffer;
        private ByteValue parameters;
        private ByteValue extraParameters;
        private TenFieldRecord format;
        private SessionState metadata;
        private BlobValue region;
        private Brimeto.Core.XnpProtocol.RequestStatus status;

        public const byte TypeId = 3;

        /// <summary>
        /// Every reference field starts as a fresh empty instance, so Write on a default-built
        /// message never meets a null field.
        /// </summary>
        public VideoFrame()
        {
            source = TransferMode.Idle;
            primaryBuffer = new UInt32Value();
            secondaryBuffer = new UInt32Value();
            parameters = new ByteValue();
            extraParameters = new ByteValue();
            format = new TenFieldRecord();
            metadata = new SessionState();
            region = new BlobValue();
            status = Brimeto.Core.XnpProtocol.RequestStatus.Ok;
        }

        /// <summary>
        /// Arguments are stored as given, so a null passed here makes Write throw when it reaches
        /// that field.
        /// </summary>
        public VideoFrame(TransferMode source, UInt32Value primaryBuffer, UInt32Value secondaryBuffer, ByteValue parameters, ByteValue extraParameters, TenFieldRecord format, SessionState metadata, BlobValue region, Brimeto.Core.XnpProtocol.RequestStatus status)
        {
            this.source = source;
            this.primaryBuffer = primaryBuffer;
            this.secondaryBuffer = secondaryBuffer;
            this.parameters = parameters;
            this.extraParameters = extraParameters;
            this.format = format;
            this.metadata = metadata;
            this.region = region;
            this.status = status;
        }

        public TransferMode Source
        {
            get { return this.source; }
            set { this.source = value; }
        }

        public UInt32Value PrimaryBuffer
        {
            get { return this.primaryBuffer; }
            set { this.primaryBuffer = value; }
        }

        public UInt32Value SecondaryBuffer
        {
            get { return this.secondaryBuffer; }
            set { this.secondaryBuffer = value; }
        }

        public ByteValue Parameters
        {
            get { return this.parameters; }
            set { this.parameters = value; }
        }

        public ByteValue ExtraParameters
        {
            get { return this.extraParameters; }
            set { this.extraParameters = value; }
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

        override public string Label
        {
            get { return "VideoFrame"; }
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
        /// Wire order here is source, two 32-bit buffers, two byte values, format, metadata,
        /// region, status. Reordering or inserting a field breaks the match with Read and with the
        /// device.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(Source, writer);
                PrimaryBuffer.Write(writer);
                SecondaryBuffer.Write(writer);
                Parameters.Write(writer);
                ExtraParameters.Write(writer);
                Format.Write(writer);
                Metadata.Write(writer);
                Region.Write(writer);
                SerializableObject.WriteEnum<Brimeto.Core.XnpProtocol.RequestStatus>(Status, writer);
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; the stream may already hold part of the
                // message.
                throw;
            }
        }

        /// <summary>
        /// The size argument is not used, so the field layout alone decides how many bytes are
        /// consumed.
        /// </summary>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                Source = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                // Each ReadInstance replaces the field with a new instance through the out
                // parameter, dropping whatever object was there before.
                TypeCodes.ReadInstance<UInt32Value>(reader, out primaryBuffer);
                TypeCodes.ReadInstance<UInt32Value>(reader, out secondaryBuffer);
                TypeCodes.ReadInstance<ByteValue>(reader, out parameters);
                TypeCodes.ReadInstance<ByteValue>(reader, out extraParameters);
                TypeCodes.ReadInstance<TenFieldRecord>(reader, out format);
                TypeCodes.ReadInstance<SessionState>(reader, out metadata);
                TypeCodes.ReadInstance<BlobValue>(reader, out region);
                Status = (Brimeto.Core.XnpProtocol.RequestStatus)SerializableObject.ReadEnum<Brimeto.Core.XnpProtocol.RequestStatus>(reader);
                // Set only after every field has been read, so Loaded means the whole message was
                // parsed.
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Fields read before the failure keep their new values and the rest keep their old
                // ones; Faulted marks the object as mixed, and the exception still propagates.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
