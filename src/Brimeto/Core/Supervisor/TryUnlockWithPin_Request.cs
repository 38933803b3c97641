/*
 * Sends a TStringA code as the request for function 0x2D, whose response shares the same id. Both
 * directions of serialization cover just that one field: ToBinaryStream writes m_Code and
 * ParseBinaryStream reads it back with UnPack.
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
	internal class TryUnlockWithPin_Request : DeviceRequest<TryUnlockWithPin_Request>
	{
		public TryUnlockWithPin_Request()
		{
			// The empty string default gives ToBinaryStream a non-null value to write when no code
			// was supplied.
			m_Code = (TStringA)String.Empty;
		}

		public TryUnlockWithPin_Request(TStringA code)
		{
			m_Code = (TStringA)code;
		}

    public const byte Id = 0x2D;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"TryUnlockWithPin"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)2; } }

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
        // Parsed turns Complete only if the code was read without error; otherwise it becomes
        // Failed and the exception propagates.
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
