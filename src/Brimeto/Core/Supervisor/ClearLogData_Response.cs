/*
 * Represents the reply to function 0x2A, which carries no payload of its own. ToBinaryStream
 * writes no bytes, and ParseBinaryStream reads none before it marks the object parsed.
 */
using System;
using Brimeto.Types;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Core;


namespace Brimeto.Core.Supervisor
{
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	[Response]
	[System.Obsolete]
	internal class ClearLogData_Response : DeviceResponse<ClearLogData_Response>
	{
		public ClearLogData_Response()
		{
		}

    public const byte Id = 0x2A;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"ClearLogData"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)5; } }

    public override void ToBinaryStream(BinaryWriter writer)
    {

    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // With nothing to read, parsing only records Complete, and the reader's position stays
        // where it was.
        Parsed = ParsedStatus.Complete;
      } // try 
      catch (Exception)
      {
        Parsed = ParsedStatus.Failed;
        throw;
      } // catch

    }
  }
}
