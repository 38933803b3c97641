/*
 * Carries one CapabilityStatusType value as the request for function id 0x2C, the same id its
 * response class uses, so the two pair up on that number. ToBinaryStream writes the enum through
 * CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream reads it back with ReadEnum from the same
 * position. The two methods must stay in step if a field is added, or every later byte would be
 * misread.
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
	internal class CapabilityRootCause_Request : DeviceRequest<CapabilityRootCause_Request>
	{
		public CapabilityRootCause_Request()
		{
			// Starts at CapabilityStatusType.None, so an instance built only to be parsed into has
			// a defined value before any bytes arrive.
			m_CapabilityStatusType = CapabilityStatusType.None;
		}

		  public CapabilityRootCause_Request(CapabilityStatusType capabilityStatusType)
		{
			m_CapabilityStatusType = (CapabilityStatusType)capabilityStatusType;
		}

    public const byte Id = 0x2C;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"CapabilityRootCause"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)0; } }

    private CapabilityStatusType m_CapabilityStatusType;
    public CapabilityStatusType CapabilityStatusType
    {
      get { return m_CapabilityStatusType; }
      set { m_CapabilityStatusType = value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<CapabilityStatusType>(m_CapabilityStatusType, writer);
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
        m_CapabilityStatusType = (CapabilityStatusType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<CapabilityStatusType>(reader);
        // Parsed becomes Complete only after ReadEnum returns; any exception sets Failed and is
        // rethrown, so callers get both the status and the original error.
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
