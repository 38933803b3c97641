/*
 * Represents the ReadFile reply and converts it to and from a binary stream as a 32-bit header
 * followed by a blob. Read consumes them in the order Write emits them, then sets Kind to Loaded,
 * or to Faulted before rethrowing a failure.
 */
namespace Messages
{
    /// <summary>
    /// Carries a header and a blob under the same code, port, level and descriptor as
    /// ReadFileRequest.
    /// </summary>
    [Mapping]
    internal class ReadFileResponse : ReadableValue<ReadFileResponse>
    {
        private UInt32Value header;
        private BlobValue payload;

        public const byte Code = 10;

        /// <summary>
        /// Starts both fields as empty instances, so a default reply can be written without a null
        /// field.
        /// </summary>
        public ReadFileResponse()
        {
            this.header = new UInt32Value();
            this.payload = new BlobValue();
        }

        public ReadFileResponse(UInt32Value header, BlobValue payload)
        {
            this.header = header;
            this.payload = payload;
        }

        public UInt32Value Header { get => this.header; set => this.header = value; }

        public BlobValue Payload { get => this.payload; set => this.payload = value; }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Code;

        public override string Label => "ReadFile";

        /// <summary>
        /// Level 16 and descriptor 30 are the same values that WriteFileRequest and
        /// WriteFileResponse use.
        /// </summary>
        public override byte Level => 16;

        public override UInt16Value Descriptor => (UInt16Value)30;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.payload.Write(writer);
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
                TypeCodes.ReadInstance(reader, out this.header);
                // The blob is read second through the out parameter, which replaces the empty
                // instance the constructor built.
                TypeCodes.ReadInstance(reader, out this.payload);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
