/*
 * Carries the reply to WriteFile, which holds a single TU32 count under function id 0x9 on
 * interface 16. Both writing and parsing deal with just that one value.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //WriteFile
    [Response]
    class WriteFile_Response : DeviceResponse<WriteFile_Response>
    {
        private TU32 count;

        public WriteFile_Response()
        {
            count = new TU32();
        }

        public WriteFile_Response(TU32 count)
        {
            this.count = count;
        }

        public TU32 Count { get { return count; } set { count = value; } }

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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                count.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// this.count targets the TU32 field because the int parameter of the same name hides it.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Only the count is read, and any further bytes in the stream are left unread.
                // Parsed goes to Failed if UnPack throws.
                Globals.UnPack(reader, out this.count);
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
