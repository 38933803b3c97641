/*
 * Represents the reply to DeleteFile, which carries no payload. Writing it emits no bytes, and
 * parsing consumes nothing and only marks the message complete. Its function id 0xd and interface
 * 16 match DeleteFile_Request.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //DeleteFile
    [Response]
    class DeleteFile_Response : DeviceResponse<DeleteFile_Response>
    {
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from reader, whatever count says. Parsed becomes Complete, and it is set
        /// to Failed before any exception is rethrown.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
