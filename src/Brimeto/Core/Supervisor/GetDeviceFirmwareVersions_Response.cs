using Brimeto.Types.Boundary;
using Brimeto.Types.Collections;
using Brimeto.Types;
using System;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This function gets the firmware version of all USB and Port Hubs connected to the host PC.
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Response Message</para>
    ///<para>#ID: 8 (0x8)</para>
    ///<para>#Length: Count</para>
    ///<para>#Payload:</para>
    ///
    ///    <list type="table">
    ///        <listheader>
    ///            <description>No. of Bytes</description>
    ///            <description>Data Type</description>
    ///            <description>Field Name</description>
    ///            <description>Description</description>
    ///        </listheader>
    ///        <item>
    ///            <description>deviceFirmwareVersionsCount*258 + 2</description>
    ///            <description><see cref="DeviceFirmwareVersion"/></description>
    ///            <description>deviceFirmwareVersions</description>
    ///            <description>Device Firmware Version(s).</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Response]
    internal class GetDeviceFirmwareVersions_Response : DeviceResponse<GetDeviceFirmwareVersions_Response>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x8;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetDeviceFirmwareVersions_Response() { deviceFirmwareVersions = new TArray<DeviceFirmwareVersion>();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="deviceFirmwareVersions">Device Firmware Version(s).</param>
        public GetDeviceFirmwareVersions_Response (TArray<DeviceFirmwareVersion> deviceFirmwareVersions)
        {
            // The array is stored by reference.
            this.deviceFirmwareVersions = deviceFirmwareVersions;
        }
        #region Properties
        /// <summary>
        /// Device Firmware Version(s).
        /// </summary>
        public DeviceFirmwareVersion[] DeviceFirmwareVersions
        {
            // The array property goes through TArray's conversion, as in the other array messages.
            get { return deviceFirmwareVersions; }
            set { deviceFirmwareVersions = value; }
        }
        private TArray<DeviceFirmwareVersion> deviceFirmwareVersions;
        #endregion Properties
        #region DeviceBoundaryApp members and methods
        /// <summary>
        /// Internal
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } }
        /// <summary>
        /// ID
        /// </summary>
        public override byte Func_Id { get { return 0x8; } }
        /// <summary>
        /// Name
        /// </summary>
        public override string Func_Name { get { return "GetDeviceFirmwareVersions"; } }
        /// <summary>
        /// InterfaceID
        /// </summary>
        public override byte Func_InterfaceId { get { return 255; } }
        /// <summary>
        /// TimeOut
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 3; } }
        /// <summary>
        /// To Binary Stream
        /// </summary>
        public override void ToBinaryStream (BinaryWriter writer)
        {
            try
            {
                // The size grows with the entries, at deviceFirmwareVersionsCount * 258 + 2 per
                // the table, where the 2 is taken by the array's count or header.
                deviceFirmwareVersions.ToBinaryStream (writer);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Parse Binary Stream
        /// </summary>
        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            try
            {
                // The whole array, count included, is read in one call, and zero entries is a
                // valid result.
                reader.UnPack (out deviceFirmwareVersions);
                // Complete only after every firmware version entry has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
	}
}
