/*
 * Describes the CreateFolder command sent to a device: a file area plus a folder name, written
 * area first and name second. The class identifies itself by function id 0xe on interface 16 with
 * a default timeout of 30. It is built either empty or from both values.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //CreateFolder
    [Request]
    partial class CreateFolder_Request : DeviceRequest<CreateFolder_Request>
    {
        private FileArea fileArea;
        private TStringA folderName;

        /// <summary>
        /// Starts from FileArea.None and an empty name, so ToBinaryStream has non-null fields to
        /// write even before the properties are set.
        /// </summary>
        public CreateFolder_Request()
        {
            fileArea = FileArea.None;
            folderName = new TStringA();
        }

        public CreateFolder_Request(FileArea fileArea, TStringA folderName)
        {
            this.fileArea = fileArea;
            this.folderName = folderName;
        }

        public FileArea FileArea { get { return fileArea; } set { fileArea = value; } }

        public TStringA FolderName { get { return folderName; } set { folderName = value; } }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public const byte Id = 0xe;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "CreateFolder"; } }

        public override byte Func_InterfaceId { get { return 16; } }

        public override TU16 DefaultTimeOut { get { return (TU16)30; } }

        /// <summary>
        /// The field order is the wire layout: the enum goes through
        /// CalrivoSerializeRoot.WriteEnum, then the name uses its own encoding. Swapping the two
        /// lines changes the bytes a reader receives.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CalrivoSerializeRoot.WriteEnum<FileArea>(fileArea, writer);
                folderName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
