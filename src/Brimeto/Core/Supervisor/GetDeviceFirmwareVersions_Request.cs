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
    ///<para>#Type: Request Message</para>
    ///<para>#ID: 8 (0x8)</para>
    ///<para>#Length: 6 + 0 = 6</para>
    ///<para>#Payload:</para>
    ///This message has no fields.
    /// </summary>
    [Request]
    internal class GetDeviceFirmwareVersions_Request : DeviceRequest<GetDeviceFirmwareVersions_Request>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x8;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetDeviceFirmwareVersions_Request() { }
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
        }
        /// <summary>
        /// Parse Binary Stream
        /// </summary>
        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            // There are no fields, so parsing ignores count and always succeeds.
            try
            {
                // Complete is set without reading anything from the stream.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
    }
}
