/*
 * Sends a TStringA code as the request for function 0x2E, with a DefaultTimeOut of 3 compared with
 * 2 for the PIN request. The code is the only field in the stream: ToBinaryStream writes it and
 * ParseBinaryStream unpacks it into m_Code.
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


	[Request]
	internal class UnlockWithPuk_Request : DeviceRequest<UnlockWithPuk_Request>
	{
		public UnlockWithPuk_Request()
		{
			// Starts as an empty string, so a default instance writes an empty code rather than
			// calling ToBinaryStream on null.
			m_Code = (TStringA)String.Empty;
		}

		public UnlockWithPuk_Request(TStringA code)
		{
			m_Code = (TStringA)code;
		}

    public const byte Id = 0x2E;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"UnlockWithPuk"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)3; } }

    private TStringA m_Code;
    public TStringA Code
    {
      get { return m_Code; }
      set { m_Code = value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        m_Code.ToBinaryStream(writer);
      } // try 
      catch (Exception)
      {
        throw;
      } // catch
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Any exception from UnPack sets Parsed to Failed and is rethrown unchanged.
        Globals.UnPack(reader, out m_Code);
        Parsed = ParsedStatus.Complete;
      } // try 
      catch (Exception)
      {
        Parsed = ParsedStatus.Failed;
        throw; // catch
      }
    }
  }
}
