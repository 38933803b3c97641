/*
 * Carries a file-transfer description made of an ASCII string, a file area and a ten-field record,
 * and serializes it to and from a binary stream. Write puts transfer first, then area as an enum,
 * then info. Read takes them back in the same order, setting Kind to Loaded on success, or to
 * Faulted before rethrowing any exception.
 */
namespace Messages
{
    [System.Obsolete]
    [Mapping]
    internal class FileTransferMessage : ReadableValue<FileTransferMessage>
    {
        private AsciiStringValue transfer;

        private Brimeto.Core.FileTransfer.FileArea area;

        private TenFieldRecord info;

        public const byte MessageCode = 1;

        public FileTransferMessage()
        {
            // Defaults are an empty-constructed string wrapper, FileArea.None and an
            // empty-constructed record, so Write can run on a new instance without any setup.
            transfer = new AsciiStringValue();
            area = Brimeto.Core.FileTransfer.FileArea.None;
            info = new TenFieldRecord();
        }

        public FileTransferMessage(AsciiStringValue transfer, Brimeto.Core.FileTransfer.FileArea area, TenFieldRecord info)
        {
            this.transfer = transfer;
            this.area = area;
            this.info = info;
        }

        public AsciiStringValue Transfer
        {
            get
            {
                return transfer;
            }

            set
            {
                transfer = value;
            }
        }

        public Brimeto.Core.FileTransfer.FileArea Area
        {
            get
            {
                return area;
            }

            set
            {
                area = value;
            }
        }

        public TenFieldRecord Info
        {
            get
            {
                return info;
            }

            set
            {
                info = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => MessageCode;

        public override string Label => "CaptureImageManual";

        public override byte Level => 27;

        public override UInt16Value Descriptor => (UInt16Value)60;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                transfer.Write(writer);
                // The area sits between the two objects on the wire, so it must be read right
                // after transfer; moving it in either method breaks the pairing.
                SerializableObject.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(area, writer);
                info.Write(writer);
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
                TypeCodes.ReadInstance(reader, out transfer);
                // ReadEnum's result is cast back to FileArea. A failure here leaves transfer
                // already replaced while info keeps its previous value.
                area = (Brimeto.Core.FileTransfer.FileArea)SerializableObject.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(reader);
                TypeCodes.ReadInstance(reader, out info);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
