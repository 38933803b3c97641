using Brimeto.Types.Boundary;
using Brimeto.Types.Collections;
using Brimeto.Types;
using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// This function gets a list of USB device positions for the devices that match the passed filters (of an empty list filters all).
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Request Message</para>
    ///<para>#ID: 22 (0x16)</para>
    ///<para>#Length: 6 + Count (where Count = filterListCount * 8)</para>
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
    ///            <description>filterListCount * 8</description>
    ///            <description><see cref="DeviceInstance"/></description>
    ///            <description>filters</description>
    ///            <description>List of device filters.</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Request]
    internal class GetUsbPositions_Request : DeviceRequest<GetUsbPositions_Request>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x16;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetUsbPositions_Request() { filters = new TArray<DeviceInstance>();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="filters">List of device filters.</param>
        public GetUsbPositions_Request (TArray<DeviceInstance> filters)
        {
            // The array is kept by reference; the summary says an empty filter list matches all
            // devices.
            this.filters = filters;
        }
        #region Properties
        /// <summary>
        /// List of device filters.
        /// </summary>
        public DeviceInstance[] Filters
        {
            // The property exposes plain arrays while the field is a TArray, so reads and writes
            // depend on conversions that TArray defines between the two types.
            get { return filters; }
            set { filters = value; }
        }
        private TArray<DeviceInstance> filters;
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
                // The array writes itself, including any count prefix, so its length on the wire
                // follows filterListCount * 8 from the table.
                filters.ToBinaryStream (writer);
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
                // The reader rebuilds the array from the stream, replacing whatever filter array
                // was set before.
                reader.UnPack (out filters);
                // Complete is set only after the whole filter array has been read.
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
