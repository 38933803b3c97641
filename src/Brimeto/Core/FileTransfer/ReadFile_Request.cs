/*
 * Describes the ReadFile command, which carries a count, a file area, a file name and an offset.
 * It writes them in that order under function id 0xa on interface 16, with a default timeout of
 * 30, and ReadFile_Response uses the same id.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //ReadFile
    [Request]
    partial class ReadFile_Request : DeviceRequest<ReadFile_Request>
    {
        private TU32 count;
        private FileArea fileArea;
        private TStringA fileName;
        private TU32 offset;

        /// <summary>
        /// Count and offset come from new TU32(), the area is FileArea.None and the name is empty,
        /// so every field is non-null when ToBinaryStream runs on a request built this way.
        /// </summary>
        public ReadFile_Request()
        {
            count = new TU32();
            fileArea = FileArea.None;
            fileName = new TStringA();
            offset = new TU32();
        }

        public ReadFile_Request(TU32 count, FileArea fileArea, TStringA fileName, TU32 offset)
        {
            this.count = count;
            this.fileArea = fileArea;
            this.fileName = fileName;
            this.offset = offset;
        }

        public TU32 Count { get { return count; } set { count = value; } }

        public FileArea FileArea { get { return fileArea; } set { fileArea = value; } }

        public TStringA FileName { get { return fileName; } set { fileName = value; } }

        public TU32 Offset { get { return offset; } set { offset = value; } }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public const byte Id = 0xa;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "ReadFile"; } }

        public override byte Func_InterfaceId { get { return 16; } }

        public override TU16 DefaultTimeOut { get { return (TU16)30; } }

        /// <summary>
        /// The layout is count, area, name, offset. Changing the sequence changes the bytes on the
        /// wire, and any reader of the request has to follow it.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                count.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                fileName.ToBinaryStream(writer);
                offset.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
