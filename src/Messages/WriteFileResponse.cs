/*
 * Represents the WriteFile reply and converts it to and from a binary stream as a single 32-bit
 * header. Read replaces the header with the value it reads, then sets Kind to Loaded, or to
 * Faulted before rethrowing a failure.
 */
namespace Messages
{
    /// <summary>
    /// Holds only the 32-bit header, under the same code, port, level and descriptor as
    /// WriteFileRequest.
    /// </summary>
    [Mapping]
    internal class WriteFileResponse : ReadableValue<WriteFileResponse>
    {
        private UInt32Value header;

        public const byte Code = 9;

        public WriteFileResponse()
        {
            // Starts with an empty header, so a default reply can be written without a null field.
            this.header = new UInt32Value();
        }

        public WriteFileResponse(UInt32Value header)
        {
            this.header = header;
        }

        public UInt32Value Header { get => this.header; set => this.header = value; }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        /// <summary>
        /// Port 9 comes from Code, so this reply and WriteFileRequest resolve to the same port.
        /// </summary>
        public override byte Port => Code;

        public override string Label => "WriteFile";

        public override byte Level => 16;

        public override UInt16Value Descriptor => (UInt16Value)30;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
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
