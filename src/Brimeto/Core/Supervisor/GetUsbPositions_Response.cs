using Brimeto.Types.Boundary;
using Brimeto.Types.Collections;
using Brimeto.Types;
using System;
using System.IO;
using Brimeto.Types.Devices;
using System.ComponentModel;
using Brimeto.Core.Supervisor;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This function gets a list of USB device positions for the devices that match the passed filters (of an empty list filters all).
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Response Message</para>
    ///<para>#ID: 22 (0x16)</para>
    ///<para>#Length: count</para>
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
    ///            <description>1 + (positionsCount * 4) + (positionsCount * 4) + pad</description>
    ///            <description>ARRAY:[<see cref="UsbPosition"/>]</description>
    ///            <description>positions</description>
    ///            <description>Position in the USB bus (relative to the root).</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Response]
    internal class GetUsbPositions_Response : DeviceResponse<GetUsbPositions_Response>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x16;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetUsbPositions_Response() { positions = new TArray<UsbPosition>();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="positions">Position in the USB bus (relative to the root).</param>
        public GetUsbPositions_Response (TArray<UsbPosition> positions)
        {
            // Positions are stored by reference, so changes the caller makes later are seen here.
            this.positions = positions;
        }
        #region Properties
        /// <summary>
        /// Position in the USB bus (relative to the root).
        /// </summary>
        public UsbPosition[] Positions
        {
            // The getter hands out the stored array through TArray's conversion, so a caller may
            // get the same backing elements.
            get { return positions; }
            set { positions = value; }
        }
        private TArray<UsbPosition> positions;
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
        public override byte Func_Id { get { return 0x16; } }
        /// <summary>
        /// Name
        /// </summary>
        public override string Func_Name { get { return "GetUsbPositions"; } }
        /// <summary>
        /// InterfaceID
        /// </summary>
        public override byte Func_InterfaceId { get { return 255; } }
        /// <summary>
        /// TimeOut
        /// </summary>
        public override TU16 DefaultTimeOut { get { return 2; } }
        /// <summary>
        /// To Binary Stream
        /// </summary>
        public override void ToBinaryStream (BinaryWriter writer)
        {
            try
            {
                // The size follows the table formula 1 + positionsCount * 4 * 2 + pad; the count
                // and any padding come from TArray and UsbPosition.
                positions.ToBinaryStream (writer);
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
                // An empty positions list is a valid reply; the array is replaced whatever it held
                // before.
                reader.UnPack (out positions);
                // Complete only after the full position array has been read.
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
