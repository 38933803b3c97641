/*
 * Describes the request for function 0x2B, made of registration flags, a numeric client id and a
 * TStringA client name. Its IsInternal returns true, unlike the capability and unlock requests in
 * this namespace. ParseBinaryStream reads Flags, ClientId and ClientName in that order, so
 * whatever produces the bytes has to emit them in that same sequence.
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
	internal partial class RegisterClientToSupervisor2_Request : DeviceRequest<RegisterClientToSupervisor2_Request>
	{
		public RegisterClientToSupervisor2_Request()
		{
			// Both numbers start at zero and the name starts empty, so the object has a defined
			// state until ParseBinaryStream overwrites all three fields.
			m_Flags = (TU32)0;
			m_ClientId = (TU32)0;
			m_ClientName = (TStringA)String.Empty;
		}

		public RegisterClientToSupervisor2_Request(TU32 flags, TU32 clientId, TStringA clientName)
		{
			m_Flags = (TU32)flags;
			m_ClientId = (TU32)clientId;
			m_ClientName = (TStringA)clientName;
		}

    public const byte Id = 0x2B;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return true; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"RegisterClientToSupervisor2"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)3; } }

    private TU32 m_Flags;
    public TU32 Flags
    {
      get { return m_Flags; }
      set { m_Flags = value; }
    }
    private TU32 m_ClientId;
    public TU32 ClientId
    {
      get { return m_ClientId; }
      set { m_ClientId = value; }
    }
    private TStringA m_ClientName;
    public TStringA ClientName
    {
      get { return m_ClientName; }
      set { m_ClientName = value; }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // If any of the three reads throws, the fields read before it keep their new values while
        // Parsed is set to Failed.
        Globals.UnPack(reader, out m_Flags);
        Globals.UnPack(reader, out m_ClientId);
        Globals.UnPack(reader, out m_ClientName);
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
