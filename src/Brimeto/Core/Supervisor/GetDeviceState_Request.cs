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
    ///<para>#Type: Request Message</para>
    ///<para>#ID: 23 (0x17)</para>
    ///<para>#Length: 6 + 2 = 8</para>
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
    ///            <description>2</description>
    ///            <description>UINT16</description>
    ///            <description>deviceAddress</description>
    ///            <description>The address of the device (example: Root hub has an address of 1).When flag (flags &amp; 0x08) is enabled this value identifies the surveying instrument location (1-15) mounted on a connected multiple instrument hub.</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Request]
    internal class GetDeviceState_Request : DeviceRequest<GetDeviceState_Request>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x17;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetDeviceState_Request() { deviceAddress = new TU16();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="deviceAddress">The address of the device (example: Root hub has an address of 1).When flag (flags &amp; 0x08) is enabled this value identifies the surveying instrument location (1-15) mounted on a connected multiple instrument hub.</param>
        public GetDeviceState_Request (TU16 deviceAddress)
        {
            // No range check is made here; under flag 0x08 the summary limits the address to 1-15,
            // and that check is left to the caller.
            this.deviceAddress = deviceAddress;
        }
        #region Properties
        /// <summary>
        /// The address of the device (example: Root hub has an address of 1).When flag (flags &amp; 0x08) is enabled this value identifies the surveying instrument location (1-15) mounted on a connected multiple instrument hub.
        /// </summary>
        public TU16 DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }
        private TU16 deviceAddress;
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
        /// To Binary Stream
        /// </summary>
        public override void ToBinaryStream (BinaryWriter writer)
        {
            try
            {
                // Only the 2-byte address is written; the flag that changes its meaning is not
                // part of this payload.
                deviceAddress.ToBinaryStream (writer);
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
                // The address is read back as a 16-bit value, the same width that ToBinaryStream
                // writes.
                reader.UnPack (out deviceAddress);
                // Complete only after the address has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing so a partly read request stays identifiable.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
    }
}
