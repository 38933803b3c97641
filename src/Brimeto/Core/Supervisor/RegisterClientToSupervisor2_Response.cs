/*
 * Holds the reply to function 0x2B: a ClientRegisterErrorFlags result, the supervisor's
 * DeviceInstance, a ClientInfo for the registered client and an array of ClientInfo entries named
 * Duplicates. Like its request, it reports IsInternal as true. ToBinaryStream writes the result
 * enum through WriteEnum and then calls each object's own ToBinaryStream. ParseBinaryStream reads
 * the four parts back in the identical order with ReadEnum and UnPack, so both methods share one
 * layout.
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
	internal class RegisterClientToSupervisor2_Response : DeviceResponse<RegisterClientToSupervisor2_Response>
	{
		public RegisterClientToSupervisor2_Response()
		{
			// Every field starts non-null, with Result at None and Duplicates empty, so
			// ToBinaryStream on a default instance has an object to call for each part.
			m_Result = ClientRegisterErrorFlags.None;
			m_SupervisorInstance = new Core.CommonTypes.DeviceInstance();
			m_Information = new ClientInfo();
			m_Duplicates = new TArray<ClientInfo>();
		}

		public RegisterClientToSupervisor2_Response(ClientRegisterErrorFlags result, Core.CommonTypes.DeviceInstance supervisorInstance, ClientInfo information, TArray<ClientInfo> duplicates)
		{
			// These casts change nothing; a null DeviceInstance, ClientInfo or array passed in is
			// kept as null and would make ToBinaryStream throw on that field.
			m_Result = (ClientRegisterErrorFlags)result;
			m_SupervisorInstance = (Core.CommonTypes.DeviceInstance)supervisorInstance;
			m_Information = (ClientInfo)information;
			m_Duplicates = (TArray<ClientInfo>)duplicates;
		}

    public const byte Id = 0x2B;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return true; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"RegisterClientToSupervisor2"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)3; } }

    private ClientRegisterErrorFlags m_Result;
    public ClientRegisterErrorFlags Result
    {
      get { return m_Result; }
      set { m_Result = value; }
    }
    private Core.CommonTypes.DeviceInstance m_SupervisorInstance;
    public Core.CommonTypes.DeviceInstance SupervisorInstance
    {
      get { return m_SupervisorInstance; }
      set { m_SupervisorInstance = value; }
    }
    private ClientInfo m_Information;
    public ClientInfo Information
    {
      get { return m_Information; }
      set { m_Information = value; }
    }
    private TArray<ClientInfo> m_Duplicates;
    public ClientInfo[] Duplicates
    {
      get { return (ClientInfo[])m_Duplicates; }
      set { m_Duplicates = (TArray<ClientInfo>)value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The write order here (result, supervisor instance, information, duplicates) is the wire
        // layout and must match the four reads in ParseBinaryStream.
        Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<ClientRegisterErrorFlags>(m_Result, writer);
        m_SupervisorInstance.ToBinaryStream(writer);
        m_Information.ToBinaryStream(writer);
        m_Duplicates.ToBinaryStream(writer);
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
        // A read that fails partway leaves the earlier fields already replaced, sets Parsed to
        // Failed and rethrows the exception.
        m_Result = (ClientRegisterErrorFlags)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<ClientRegisterErrorFlags>(reader);
        Globals.UnPack(reader, out m_SupervisorInstance);
        Globals.UnPack(reader, out m_Information);
        Globals.UnPack(reader, out m_Duplicates);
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
