/*
 * Carries the outcome of function 0x2D as a TBool UnlockSuccessful followed by a TU8
 * TriesRemaining. ToBinaryStream writes those two values in that order, and ParseBinaryStream
 * reads them in the same order. The boolean therefore always comes before the count in the stream.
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
	internal class TryUnlockWithPin_Response : DeviceResponse<TryUnlockWithPin_Response>
	{
		public TryUnlockWithPin_Response()
		{
			// Defaults are a newly constructed TBool and a count of zero, so a default instance
			// has both fields set before it is written.
			m_UnlockSuccessful = new TBool();
			m_TriesRemaining = (TU8)0;
		}

		public TryUnlockWithPin_Response(TBool unlockSuccessful, TU8 triesRemaining)
		{
			m_UnlockSuccessful = (TBool)unlockSuccessful;
			m_TriesRemaining = (TU8)triesRemaining;
		}

    public const byte Id = 0x2D;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"TryUnlockWithPin"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)2; } }

    private TBool m_UnlockSuccessful;
    public TBool UnlockSuccessful
    {
      get { return m_UnlockSuccessful; }
      set { m_UnlockSuccessful = value; }
    }
    private TU8 m_TriesRemaining;
    public TU8 TriesRemaining
    {
      get { return m_TriesRemaining; }
      set { m_TriesRemaining = value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        m_UnlockSuccessful.ToBinaryStream(writer);
        m_TriesRemaining.ToBinaryStream(writer);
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
        Globals.UnPack(reader, out m_UnlockSuccessful);
        // If reading TriesRemaining fails, UnlockSuccessful already holds its newly read value
        // while Parsed is marked Failed.
        Globals.UnPack(reader, out m_TriesRemaining);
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
