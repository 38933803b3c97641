/*
 * Describes the MoveFile command, which names a source and a destination as two area-and-name
 * pairs and writes the source pair before the destination pair. It uses function id 0xc on
 * interface 16 and a default timeout of 30. A default-built request has both areas set to
 * FileArea.None and both names empty.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //MoveFile
    [Request]
    partial class MoveFile_Request : DeviceRequest<MoveFile_Request>
    {
        private FileArea fromFileArea;
        private TStringA fromFileName;
        private FileArea toFileArea;
        private TStringA toFileName;

        public MoveFile_Request()
        {
            fromFileArea = FileArea.None;
            fromFileName = new TStringA();
            toFileArea = FileArea.None;
            toFileName = new TStringA();
        }

        /// <summary>
        /// Arguments are stored as given, without checks, so a source and destination that are
        /// identical pass through unchanged.
        /// </summary>
        public MoveFile_Request(FileArea fromFileArea, TStringA fromFileName, FileArea toFileArea, TStringA toFileName)
        {
            this.fromFileArea = fromFileArea;
            this.fromFileName = fromFileName;
            this.toFileArea = toFileArea;
            this.toFileName = toFileName;
        }

        public FileArea FromFileArea { get { return fromFileArea; } set { fromFileArea = value; } }

        public TStringA FromFileName { get { return fromFileName; } set { fromFileName = value; } }

        public FileArea ToFileArea { get { return toFileArea; } set { toFileArea = value; } }

        public TStringA ToFileName { get { return toFileName; } set { toFileName = value; } }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public const byte Id = 0xc;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "MoveFile"; } }

        public override byte Func_InterfaceId { get { return 16; } }

        public override TU16 DefaultTimeOut { get { return (TU16)30; } }

        /// <summary>
        /// Each pair is written area then name: source area, source name, destination area,
        /// destination name. Reordering these lines changes the layout that a reader of the stream
        /// has to follow.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fromFileArea, writer);
                fromFileName.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FileArea>(toFileArea, writer);
                toFileName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
