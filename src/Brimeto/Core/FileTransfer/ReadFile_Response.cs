/*
 * Carries the reply to ReadFile: a count and a blob of data. ParseBinaryStream fills both fields
 * from the stream in the order ToBinaryStream writes them, count then buffer. It sets Parsed to
 * Complete, or to Failed when an exception is thrown.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.FileTransfer
{
    //ReadFile
    [Response]
    class ReadFile_Response : DeviceResponse<ReadFile_Response>
    {
        private TU32 count;
        private TBlob buffer;

        public ReadFile_Response()
        {
            count = new TU32();
            buffer = new TBlob();
        }

        public ReadFile_Response(TU32 count, TBlob buffer)
        {
            this.count = count;
            this.buffer = buffer;
        }

        public TU32 Count { get { return count; } set { count = value; } }

        public TBlob Buffer { get { return buffer; } set { buffer = value; } }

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

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                count.ToBinaryStream(writer);
                buffer.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The count parameter shadows the field, so the field is reached as this.count. The
        /// parameter itself is not consulted while reading.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out this.count);
                // The buffer is read straight after the count. Its size is decided inside
                // Globals.UnPack for TBlob, not by the count field read just before, because that
                // value is not passed in.
                Globals.UnPack(reader, out buffer);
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
