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
    /// This function returns the  current USB device state.
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Response Message</para>
    ///<para>#ID: 23 (0x17)</para>
    ///<para>#Length: 2 + 1 + 4 + 1 = 8</para>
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
    ///            <description>1</description>
    ///            <description>UINT8</description>
    ///            <description>stateId</description>
    ///            <description>0 - Not Present
    ///&lt;br/&gt;1 - Present
    ///&lt;br/&gt;2 - Connected And Powered
    ///&lt;br/&gt;3 - Connected Has Powered Issue
    ///&lt;br/&gt;4 - Connected
    ///&lt;br/&gt;5 - Connected And Enabled
    ///&lt;br/&gt;6 - Connected Has Enabled Issue
    ///&lt;br/&gt;7 - Connected And Ready</description>
    ///        </item>
    ///        <item>
    ///            <description>2</description>
    ///            <description>UINT16</description>
    ///            <description>deviceAddress</description>
    ///            <description>Logical address of the device relative to the root hub.</description>
    ///        </item>
    ///        <item>
    ///            <description>4</description>
    ///            <description>UINT32</description>
    ///            <description>deviceSerial</description>
    ///            <description>Serial Number or ID of the device.</description>
    ///        </item>
    ///        <item>
    ///            <description>1</description>
    ///            <description>UINT8</description>
    ///            <description>deviceType</description>
    ///            <description>Device type:
    ///&lt;br/&gt;1 - Direct
    ///&lt;br/&gt;2 - Port Hub (Root Hub and port hubs)
    ///&lt;br/&gt;3 - USB Instrument (TDL450, UTL450, NET450 and L6S)
    ///&lt;br/&gt;4 - IP MODEM
    ///&lt;br/&gt;5 - Cellular Modem
    ///&lt;br/&gt;6 - WiFi
    ///&lt;br/&gt;7 - Multiple Instrument Port Hub
    ///&lt;br/&gt;8 - Unknown
    ///&lt;br/&gt;9 - Intrinsic Safe Hub
    ///&lt;br/&gt;100 - Other USB Device</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Response]
    internal class GetDeviceState_Response : DeviceResponse<GetDeviceState_Response>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x17;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetDeviceState_Response() { stateId = new TU8();deviceAddress = new TU16();deviceSerial = new TU32();deviceType = new TU8();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="stateId">0 - Not Present
        ///<br/>1 - Present
        ///<br/>2 - Connected And Powered
        ///<br/>3 - Connected Has Powered Issue
        ///<br/>4 - Connected
        ///<br/>5 - Connected And Enabled
        ///<br/>6 - Connected Has Enabled Issue
        ///<br/>7 - Connected And Ready</param>
        /// <param name="deviceAddress">Logical address of the device relative to the root hub.</param>
        /// <param name="deviceSerial">Serial Number or ID of the device.</param>
        /// <param name="deviceType">Device type:
        ///<br/>1 - Direct
        ///<br/>2 - Port Hub (Root Hub and port hubs)
        ///<br/>3 - USB Instrument (TDL450, UTL450, NET450 and L6S)
        ///<br/>4 - IP MODEM
        ///<br/>5 - Cellular Modem
        ///<br/>6 - WiFi
        ///<br/>7 - Multiple Instrument Port Hub
        ///<br/>8 - Unknown
        ///<br/>9 - Intrinsic Safe Hub
        ///<br/>100 - Other USB Device</param>
        public GetDeviceState_Response (TU8 stateId,TU16 deviceAddress,TU32 deviceSerial,TU8 deviceType)
        {
            // Values are stored as given; stateId and deviceType are not checked against the
            // listed codes.
            this.stateId = stateId;
            this.deviceAddress = deviceAddress;
            this.deviceSerial = deviceSerial;
            this.deviceType = deviceType;
        }
        #region Properties
        /// <summary>
        /// 0 - Not Present
        ///<br/>1 - Present
        ///<br/>2 - Connected And Powered
        ///<br/>3 - Connected Has Powered Issue
        ///<br/>4 - Connected
        ///<br/>5 - Connected And Enabled
        ///<br/>6 - Connected Has Enabled Issue
        ///<br/>7 - Connected And Ready
        /// </summary>
        public TU8 StateId
        {
            get { return stateId; }
            set { stateId = value; }
        }
        private TU8 stateId;
        /// <summary>
        /// Logical address of the device relative to the root hub.
        /// </summary>
        public TU16 DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }
        private TU16 deviceAddress;
        /// <summary>
        /// Serial Number or ID of the device.
        /// </summary>
        public TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }
        private TU32 deviceSerial;
        /// <summary>
        /// Device type:
        ///<br/>1 - Direct
        ///<br/>2 - Port Hub (Root Hub and port hubs)
        ///<br/>3 - USB Instrument (TDL450, UTL450, NET450 and L6S)
        ///<br/>4 - IP MODEM
        ///<br/>5 - Cellular Modem
        ///<br/>6 - WiFi
        ///<br/>7 - Multiple Instrument Port Hub
        ///<br/>8 - Unknown
        ///<br/>9 - Intrinsic Safe Hub
        ///<br/>100 - Other USB Device
        /// </summary>
        public TU8 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        private TU8 deviceType;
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
        public override byte Func_Id { get { return 0x17; } }
        /// <summary>
        /// Name
        /// </summary>
        public override string Func_Name { get { return "GetDeviceState"; } }
        /// <summary>
        /// InterfaceID
        /// </summary>
        public override byte Func_InterfaceId { get { return 255; } }
        /// <summary>
        /// TimeOut
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 3; } }
        /// <summary>
        /// Parse Binary Stream
        /// </summary>
        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            // No ToBinaryStream override is given, so this response is only ever parsed here and
            // its writing is left to the base class.
            try
            {
                // The read order is state, address, serial, type, which differs from the table's
                // order of address-related fields, so the order of these reads must match the wire
                // and must not be rearranged to follow the table.
                reader.UnPack (out stateId);
                reader.UnPack (out deviceAddress);
                reader.UnPack (out deviceSerial);
                // The type code is one byte, and values outside 1-9 and 100 are kept without any
                // mapping.
                reader.UnPack (out deviceType);
                // Complete only after all four fields have been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing, as fields read before the error stay set.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
    }
}
