/*
 * Holds the reply to function 0x2C as two lists of TU16 values, RootCauses and MainCapabilities.
 * Both are stored as TArray<TU16> and exposed as plain TU16[] through casts in each getter and
 * setter. ToBinaryStream writes RootCauses first and then MainCapabilities, and ParseBinaryStream
 * unpacks them in that same order. Swapping the order on either side would put each list's values
 * into the other.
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
	internal class CapabilityRootCause_Response : DeviceResponse<CapabilityRootCause_Response>
	{
		public CapabilityRootCause_Response()
		{
			// Both lists start as empty TArray objects rather than null, so calling ToBinaryStream
			// on a default instance has an object to call for each field.
			m_RootCauses = new TArray<TU16>();
			m_MainCapabilities = new TArray<TU16>();
		}

		public CapabilityRootCause_Response(TArray<TU16> rootCauses, TArray<TU16> mainCapabilities)
		{
			// The casts here are identity casts; a null argument is stored as null, and
			// ToBinaryStream would then throw when it calls that field.
			m_RootCauses = (TArray<TU16>)rootCauses;
			m_MainCapabilities = (TArray<TU16>)mainCapabilities;
		}

    public const byte Id = 0x2C;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"CapabilityRootCause"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)0; } }

    private TArray<TU16> m_RootCauses;
    public TU16[] RootCauses
    {
      get { return (TU16[])m_RootCauses; }
      set { m_RootCauses = (TArray<TU16>)value; }
    }
    private TArray<TU16> m_MainCapabilities;
    public TU16[] MainCapabilities
    {
      get { return (TU16[])m_MainCapabilities; }
      set { m_MainCapabilities = (TArray<TU16>)value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        m_RootCauses.ToBinaryStream(writer);
        m_MainCapabilities.ToBinaryStream(writer);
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
        // Each UnPack assigns a new array read from the stream to its field, with the first array
        // read becoming RootCauses to match the write order.
        Globals.UnPack(reader, out m_RootCauses);
        Globals.UnPack(reader, out m_MainCapabilities);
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
