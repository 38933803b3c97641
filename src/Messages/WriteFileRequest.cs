/*
 * Represents the WriteFile request on port 9 at level 16 and converts it to and from a binary
 * stream. Write emits the 32-bit header, the blob, the area enum, the options string and the
 * 32-bit data value, and Read consumes them in exactly that order. Read sets Kind to Loaded after
 * the last field, or to Faulted before rethrowing a failure. Write does not touch Kind.
 */
namespace Messages
{
    using Brimeto.Core.FileTransfer;

    /// <summary>
    /// Writes a block of file data; it shares code, port, level and descriptor with
    /// WriteFileResponse, which carries only the leading 32-bit header.
    /// </summary>
    [Sequence]
    internal class WriteFileRequest : ValueRecord<WriteFileRequest>
    {
        private UInt32Value header;
        private BlobValue payload;
        private FileArea area;
        private AsciiStringValue options;
        private UInt32Value data;

        public const byte Code = 9;

        /// <summary>
        /// Default construction fills every field with an empty instance or FileArea.None, so the
        /// request can be written before any property is set.
        /// </summary>
        public WriteFileRequest()
        {
            this.header = new UInt32Value();
            this.payload = new BlobValue();
            this.area = FileArea.None;
            this.options = new AsciiStringValue();
            this.data = new UInt32Value();
        }

        /// <summary>
        /// Stores the arguments without checks; a null argument makes Write throw at that field
        /// after the earlier fields have already gone to the writer.
        /// </summary>
        public WriteFileRequest(UInt32Value header, BlobValue payload, FileArea area, AsciiStringValue options, UInt32Value data)
        {
            this.header = header;
            this.payload = payload;
            this.area = area;
            this.options = options;
            this.data = data;
        }

        public UInt32Value Header { get => this.header; set => this.header = value; }

        public BlobValue Payload { get => this.payload; set => this.payload = value; }

        public FileArea Area { get => this.area; set => this.area = value; }

        public AsciiStringValue Options { get => this.options; set => this.options = value; }

        public UInt32Value Data { get => this.data; set => this.data = value; }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Code;

        public override string Label => "WriteFile";

        public override byte Level => 16;

        public override UInt16Value Descriptor => (UInt16Value)30;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.payload.Write(writer);
                // Because the area comes after the blob, a reader must consume the whole blob
                // before it learns which file area the block targets.
                SerializableObject.WriteEnum<FileArea>(this.area, writer);
                this.options.Write(writer);
                this.data.Write(writer);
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
                // The blob must be read second, before the area enum; reading the enum first would
                // take blob bytes as the area.
                TypeCodes.ReadInstance(reader, out this.payload);
                this.area = (FileArea)SerializableObject.ReadEnum<FileArea>(reader);
                TypeCodes.ReadInstance(reader, out this.options);
                TypeCodes.ReadInstance(reader, out this.data);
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
