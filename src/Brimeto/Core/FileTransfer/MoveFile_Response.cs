/*
 * Represents the empty reply to MoveFile, with function id 0xc on interface 16. It serializes to
 * zero bytes, and its parser only records a complete status.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //MoveFile
    [Response]
    class MoveFile_Response : DeviceResponse<MoveFile_Response>
    {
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

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Nothing is read from reader, so count is ignored. If setting the status throws, Parsed
        /// is left as Failed before the exception continues to the caller.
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
