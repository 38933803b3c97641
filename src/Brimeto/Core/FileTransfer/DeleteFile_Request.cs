/*
 * Describes the DeleteFile command: which file area and which file name to delete, written to a
 * binary stream in that order. It carries function id 0xd on interface 16, the same id that
 * DeleteFile_Response reports.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //DeleteFile
    [Request]
    partial class DeleteFile_Request : DeviceRequest<DeleteFile_Request>
    {
        private FileArea fileArea;
        private TStringA fileName;

        /// <summary>
        /// The empty constructor gives FileArea.None and a new empty name, so serializing an
        /// unfilled request still writes both fields.
        /// </summary>
        public DeleteFile_Request()
        {
            fileArea = FileArea.None;
            fileName = new TStringA();
        }

        public DeleteFile_Request(FileArea fileArea, TStringA fileName)
        {
            this.fileArea = fileArea;
            this.fileName = fileName;
        }

        public FileArea FileArea { get { return fileArea; } set { fileArea = value; } }

        public TStringA FileName { get { return fileName; } set { fileName = value; } }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public const byte Id = 0xd;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "DeleteFile"; } }

        public override byte Func_InterfaceId { get { return 16; } }

        public override TU16 DefaultTimeOut { get { return (TU16)30; } }

        /// <summary>
        /// The area is written before the name, so any reader of these bytes has to take them in
        /// the same order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                fileName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
