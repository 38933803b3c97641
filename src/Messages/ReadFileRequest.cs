/*
 * Represents a ReadFile request on port 10 at level 16 and converts it to and from a binary
 * stream. Write emits the 32-bit header, the area enum, the options string and the 32-bit data
 * value in that order, and Read consumes the same sequence. Read sets Kind to Loaded after the
 * last field, or to Faulted before rethrowing a failure.
 */
namespace Messages
{
    using Brimeto.Core.FileTransfer;

    /// <summary>
    /// Asks for file data; it is laid out like WriteFileRequest without the blob, so the area enum
    /// directly follows the header.
    /// </summary>
    [Sequence]
    internal class ReadFileRequest : ValueRecord<ReadFileRequest>
    {
        private UInt32Value header;
        private FileArea area;
        private AsciiStringValue options;
        private UInt32Value data;

        public const byte Code = 10;

        /// <summary>
        /// Every reference field starts as an empty instance and area as FileArea.None, so Write
        /// never meets a null on a default-built request.
        /// </summary>
        public ReadFileRequest()
        {
            this.header = new UInt32Value();
            this.area = FileArea.None;
            this.options = new AsciiStringValue();
            this.data = new UInt32Value();
        }

        /// <summary>
        /// Arguments are stored unchecked; a null argument makes Write throw when it reaches that
        /// field.
        /// </summary>
        public ReadFileRequest(UInt32Value header, FileArea area, AsciiStringValue options, UInt32Value data)
        {
            this.header = header;
            this.area = area;
            this.options = options;
            this.data = data;
        }

        public UInt32Value Header { get => this.header; set => this.header = value; }

        public FileArea Area { get => this.area; set => this.area = value; }

        public AsciiStringValue Options { get => this.options; set => this.options = value; }

        public UInt32Value Data { get => this.data; set => this.data = value; }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Code;

        public override string Label => "ReadFile";

        public override byte Level => 16;

        public override UInt16Value Descriptor => (UInt16Value)30;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                // The area enum is second here but third in WriteFileRequest, after the blob, so
                // code handling both layouts cannot share field offsets.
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
                // ReadEnum's result is cast back to FileArea; this read must keep the position
                // WriteEnum has in Write.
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
