/*
 * Builds the request for function 0x2A from a TU8 device type, a TU32 device serial and a FileArea
 * taken from the FileTransfer namespace. The class is marked Obsolete and uses a DefaultTimeOut of
 * 5. ToBinaryStream lays the fields out in a fixed order: the type byte, then the serial, then the
 * FileArea enum through WriteEnum. Any reader of these bytes has to take them in that same
 * sequence.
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
	using Brimeto.Core.FileTransfer;


	[Request]
	[System.Obsolete]
	internal partial class ClearLogData_Request : DeviceRequest<ClearLogData_Request>
	{
		public ClearLogData_Request()
		{
			// Defaults are zero and FileArea.None, so any field left unset through the properties
			// is written as zero or None.
			m_DeviceType = (TU8)0;
			m_DeviceSerial = (TU32)0;
			m_FileArea = FileArea.None;
		}

		  public ClearLogData_Request(TU8 deviceType, TU32 deviceSerial, Core.FileTransfer.FileArea fileArea)
		{
			m_DeviceType = (TU8)deviceType;
			m_DeviceSerial = (TU32)deviceSerial;
			m_FileArea = fileArea;
		}

    public const byte Id = 0x2A;

		[DefaultValue(false)]
		public override Boolean IsInternal { get { return false; } }

		public override byte Func_Id { get { return Id; } }

		public override string Func_Name { get { return @"ClearLogData"; } }

		public override byte Func_InterfaceId { get { return 0xFF; } }

		public override TU16 DefaultTimeOut { get { return (TU16)5; } }

    private TU8 m_DeviceType;
    public TU8 DeviceType
    {
      get { return m_DeviceType; }
      set { m_DeviceType = value; }
    }
    private TU32 m_DeviceSerial;
    public TU32 DeviceSerial
    {
      get { return m_DeviceSerial; }
      set { m_DeviceSerial = value; }
    }
    private FileArea m_FileArea;
    public FileArea FileArea
    {
      get { return m_FileArea; }
      set { m_FileArea = value; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Wire order is type, serial, area; reordering these calls changes where each value sits
        // in the stream.
        m_DeviceType.ToBinaryStream(writer);
        m_DeviceSerial.ToBinaryStream(writer);
        Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<FileArea>(m_FileArea, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }
  }
}
