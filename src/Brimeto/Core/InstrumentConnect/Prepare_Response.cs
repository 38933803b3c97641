/*
 * Represents the Prepare reply, an empty message with function id 0x1 on interface 252 and a
 * default timeout of 3. It writes no bytes, and parsing reads none. Parsing sets Parsed to
 * Complete, or to Failed before rethrowing an exception.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Core.CommonTypes;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.InstrumentConnect
{
    //Prepare
    [Response]
    class Prepare_Response : DeviceResponse<Prepare_Response>
    {
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public const byte Id = 0x1;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "Prepare"; } }

        public override byte Func_InterfaceId { get { return 252; } }

        public override TU16 DefaultTimeOut { get { return (TU16)3; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
        }

        /// <summary>
        /// The reader's position is left unchanged and count is not used.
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
