/*
 * Represents the reply to function 0x2E, which declares no fields of its own. Writing emits no
 * bytes and parsing consumes none, so this class adds no payload on top of what its base type
 * handles.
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
	internal class UnlockWithPuk_Response : DeviceResponse<UnlockWithPuk_Response>
	{
		public UnlockWithPuk_Response()
		{
		}

    public const byte Id = 0x2E;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"UnlockWithPuk"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)3; } }

    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Nothing is read, so Parsed goes straight to Complete and the reader's position is left
        // unchanged.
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
