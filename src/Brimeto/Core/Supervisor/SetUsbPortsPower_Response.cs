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
    /// This function turns power on / off for the downstream USB hub ports.
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Response Message</para>
    ///<para>#ID: 21 (0x15)</para>
    ///<para>#Length: 2</para>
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
    ///            <description>-</description>
    ///            <description>Response Code</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Response]
    internal class SetUsbPortsPower_Response : DeviceResponse<SetUsbPortsPower_Response>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x15;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetUsbPortsPower_Response() {}
        #region Properties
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
        public override byte Func_Id { get { return 0x15; } }
        /// <summary>
        /// Name
        /// </summary>
        public override string Func_Name { get { return "SetUsbPortsPower"; } }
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
        }
        /// <summary>
        /// Parse Binary Stream
        /// </summary>
        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            // The payload carries only the response code, so nothing is read here and parsing
            // succeeds at once; count is not checked.
            try
            {
                // Complete is set without reading any bytes, so an empty payload counts as a valid
                // reply.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // This branch can only run if setting Parsed itself throws, since the try block
                // does nothing else.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
	}
}
