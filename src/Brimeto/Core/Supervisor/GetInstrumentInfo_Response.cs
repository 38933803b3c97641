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
    /// This function returns information specific to the instrument.
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Response Message</para>
    ///<para>#ID: 20 (0x14)</para>
    ///<para>#Length: 2 + 33 + 1 + 65 + 1 + 25 + 1 + 2 + 4 = 134</para>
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
    ///        <item>
    ///            <description>33</description>
    ///            <description>STR</description>
    ///            <description>firmwareVersion</description>
    ///            <description>Firmware version</description>
    ///        </item>
    ///        <item>
    ///            <description>1</description>
    ///            <description>UINT8</description>
    ///            <description>-</description>
    ///            <description>Pad (ignore)</description>
    ///        </item>
    ///        <item>
    ///            <description>65</description>
    ///            <description>STR</description>
    ///            <description>instrumentName</description>
    ///            <description>Instrument Name</description>
    ///        </item>
    ///        <item>
    ///            <description>1</description>
    ///            <description>UINT8</description>
    ///            <description>-</description>
    ///            <description>Pad (ignore)</description>
    ///        </item>
    ///        <item>
    ///            <description>25</description>
    ///            <description>STR</description>
    ///            <description>modelName</description>
    ///            <description>Model Name</description>
    ///        </item>
    ///        <item>
    ///            <description>1</description>
    ///            <description>UINT8</description>
    ///            <description>-</description>
    ///            <description>Pad (ignore)</description>
    ///        </item>
    ///        <item>
    ///            <description>2</description>
    ///            <description>UINT16</description>
    ///            <description>modelNumber</description>
    ///            <description>Model Number</description>
    ///        </item>
    ///        <item>
    ///            <description>4</description>
    ///            <description>UINT32</description>
    ///            <description>serialNumber</description>
    ///            <description>Serial Number</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Response]
    internal class GetInstrumentInfo_Response : DeviceResponse<GetInstrumentInfo_Response>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x14;

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetInstrumentInfo_Response() { firmwareVersion = new TStringA();instrumentName = new TStringW();modelName = new TStringW();modelNumber = new TU16();serialNumber = new TU32();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="firmwareVersion">Firmware version</param>
        /// <param name="instrumentName">Instrument Name</param>
        /// <param name="modelName">Model Name</param>
        /// <param name="modelNumber">Model Number</param>
        /// <param name="serialNumber">Serial Number</param>
        public GetInstrumentInfo_Response (TStringA firmwareVersion,TStringW instrumentName,TStringW modelName,TU16 modelNumber,TU32 serialNumber)
        {
            // The references are stored as given, so a caller that later changes the same field
            // objects changes this message too.
            this.firmwareVersion = firmwareVersion;
            this.instrumentName = instrumentName;
            this.modelName = modelName;
            this.modelNumber = modelNumber;
            this.serialNumber = serialNumber;
        }
        #region Properties
        /// <summary>
        /// Firmware version
        /// </summary>
        public TStringA FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }
        private TStringA firmwareVersion;
        /// <summary>
        /// Instrument Name
        /// </summary>
        public TStringW InstrumentName
        {
            get { return instrumentName; }
            set { instrumentName = value; }
        }
        private TStringW instrumentName;
        /// <summary>
        /// Model Name
        /// </summary>
        public TStringW ModelName
        {
            get { return modelName; }
            set { modelName = value; }
        }
        private TStringW modelName;
        /// <summary>
        /// Model Number
        /// </summary>
        public TU16 ModelNumber
        {
            get { return modelNumber; }
            set { modelNumber = value; }
        }
        private TU16 modelNumber;
        /// <summary>
        /// Serial Number
        /// </summary>
        public TU32 SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }
        private TU32 serialNumber;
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
        public override byte Func_Id { get { return 0x14; } }
        /// <summary>
        /// Name
        /// </summary>
        public override string Func_Name { get { return "GetInstrumentInfo"; } }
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
		
            // Fields are written in table order, and ParseBinaryStream must read them in that same
            // order, or every field after a reordered one is read from the wrong bytes.
            try
            {
                // No pad bytes or response code are written here, even though the table lists
                // them, so the pad and code handling must sit in the field types or in the framing
                // code that wraps this payload.
                firmwareVersion.ToBinaryStream (writer);
                instrumentName.ToBinaryStream (writer);
                modelName.ToBinaryStream (writer);
                modelNumber.ToBinaryStream (writer);
                serialNumber.ToBinaryStream (writer);
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Parse Binary Stream
        /// </summary>
        public override void ParseBinaryStream (BinaryReader reader, int count)
        {
            // The read order mirrors ToBinaryStream exactly; inserting or moving a field on only
            // one side shifts every later field.
            try
            {
                // The firmware version is read as TStringA while the two names below are read as
                // TStringW, so a changed string type changes how many bytes each field consumes.
                reader.UnPack (out firmwareVersion);
                reader.UnPack (out instrumentName);
                reader.UnPack (out modelName);
                // Model number (2 bytes) and serial number (4 bytes) follow the three strings, so
                // an error in any string's length leaves these two misread.
                reader.UnPack (out modelNumber);
                reader.UnPack (out serialNumber);
                // Complete is set only after all five reads succeed, so a partial read never
                // reports success.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // The status is marked Failed before rethrowing, so a caller that catches the
                // exception can still see that the fields may be only half filled.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
    }
}
