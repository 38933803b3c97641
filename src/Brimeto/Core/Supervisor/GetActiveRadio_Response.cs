/*
 * Holds the reply to function 0x29 as an array of LinkTypeWrap entries. The array is stored as
 * TArray<LinkTypeWrap> and exposed as a plain LinkTypeWrap[] through casts. ToBinaryStream writes
 * the array and ParseBinaryStream unpacks it back, and the class is marked Obsolete.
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
	internal class GetActiveRadio_Response : DeviceResponse<GetActiveRadio_Response>
	{
		public GetActiveRadio_Response()
		{
			// Starts as an empty array, so serialising an instance that was never filled still has
			// an object to write.
			m_Radios = new TArray<LinkTypeWrap>();
		}

		public GetActiveRadio_Response(TArray<LinkTypeWrap> radios)
		{
			m_Radios = (TArray<LinkTypeWrap>)radios;
		}

    public const byte Id = 0x29;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"GetActiveRadio"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)2; } }

    private TArray<LinkTypeWrap> m_Radios;
    public LinkTypeWrap[] Radios
    {
      get { return (LinkTypeWrap[])m_Radios; }
      set { m_Radios = (TArray<LinkTypeWrap>)value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        m_Radios.ToBinaryStream(writer);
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
        // Replaces m_Radios with the array UnPack reads; Parsed becomes Complete only when that
        // read returns without throwing.
        Globals.UnPack(reader, out m_Radios);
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
