/*
 * Describes the WriteFile command, which carries a data blob plus a count, the target file area
 * and name, and an offset. ToBinaryStream writes count, buffer, area, name and offset in that
 * order under function id 0x9 on interface 16. WriteFile_Response reports a count back under the
 * same id.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //WriteFile
    [Request]
    partial class WriteFile_Request : DeviceRequest<WriteFile_Request>
    {
        private TU32 count;
        private TBlob buffer;
        private FileArea fileArea;
        private TStringA fileName;
        private TU32 offset;

        public WriteFile_Request()
        {
            count = new TU32();
            buffer = new TBlob();
            fileArea = FileArea.None;
            fileName = new TStringA();
            offset = new TU32();
        }

        /// <summary>
        /// Count and buffer are stored independently, so nothing in this class ties count to the
        /// blob's size; callers set both.
        /// </summary>
        public WriteFile_Request(TU32 count, TBlob buffer, FileArea fileArea, TStringA fileName, TU32 offset)
        {
            this.count = count;
            this.buffer = buffer;
            this.fileArea = fileArea;
            this.fileName = fileName;
            this.offset = offset;
        }

        public TU32 Count { get { return count; } set { count = value; } }

        public TBlob Buffer { get { return buffer; } set { buffer = value; } }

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

        public const byte Id = 0x9;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "WriteFile"; } }

        public override byte Func_InterfaceId { get { return 16; } }

        public override TU16 DefaultTimeOut { get { return (TU16)30; } }

        /// <summary>
        /// Here the buffer sits between count and area, unlike ReadFile_Request where the count is
        /// followed directly by the area. Each request's order is fixed on its own and must be kept
        /// as written.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                count.ToBinaryStream(writer);
                buffer.ToBinaryStream(writer);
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
