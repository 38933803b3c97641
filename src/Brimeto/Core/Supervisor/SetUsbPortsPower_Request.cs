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
    ///<para>#Type: Request Message</para>
    ///<para>#ID: 21 (0x15)</para>
    ///<para>#Length: 6 + 4 + 2 = 12</para>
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
    ///            <description>4</description>
    ///            <description>UINT32</description>
    ///            <description>hubChain</description>
    ///            <description>Specifies which ports to turn power on / off.Each hex digit indicates a port to turn on / off:
    ///&lt;br/&gt;0x00000000 = None
    ///&lt;br/&gt;0x00000001 = Primary Port (Must use HubChain=1 for legacy hubs (previous to V5.96.2) which have no Daisy Chain support).
    ///&lt;br/&gt;0x00000002 = Instruments connected to a daisy chained hub provided with the VRS
    ///&lt;br/&gt;0x00000010 = Connected or Unused port 1
    ///&lt;br/&gt;0x00000020 = Connected or Unused port 2
    ///&lt;br/&gt;0x00000040 = Connected or Unused port 3
    ///&lt;br/&gt;0x00000100 = Connected or Unused port 4
    ///&lt;br/&gt;0x00000200 = Connected or Unused port 5
    ///&lt;br/&gt;0x00000400 = Connected or Unused port 6
    ///&lt;br/&gt;0x00001000 = Connected or Unused port 7
    ///&lt;br/&gt;0x00002000 = Connected or Unused port 8
    ///&lt;br/&gt;0x00004000 = Connected or Unused port 9
    ///&lt;br/&gt;0x00010000 = Connected or Unused port 10
    ///&lt;br/&gt;0x00020000 = Connected or Unused port 11
    ///&lt;br/&gt;0x00040000 = Connected or Unused port 12
    ///&lt;br/&gt;0x00100000 = Connected or Unused port 13
    ///&lt;br/&gt;0x00200000 = Connected or Unused port 14
    ///&lt;br/&gt;0x00400000 = Connected or Unused port 15
    ///&lt;br/&gt;0x00500000 = Combination of multiple ports (example of setting 1, 4, and 14: 0x00500011)
    ///&lt;br/&gt;0xFFFFFFFF = Use current system power settings (no power state change).
    ///This value can be used to query the current power settings.</description>
    ///        </item>
    ///        <item>
    ///            <description>2</description>
    ///            <description>BOOL8</description>
    ///            <description>powerOn</description>
    ///            <description>Sets the power state (1 = power on, 0 = power off) for the specified hubChain.</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Request]
    internal class SetUsbPortsPower_Request : DeviceRequest<SetUsbPortsPower_Request>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x15;

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetUsbPortsPower_Request() { hubChain = new TU32();powerOn = new TBool();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="hubChain">Specifies which ports to turn power on / off.Each hex digit indicates a port to turn on / off:
        ///<br/>0x00000000 = None
        ///<br/>0x00000001 = Primary Port (Must use HubChain=1 for legacy hubs (previous to V5.96.2) which have no Daisy Chain support).
        ///<br/>0x00000002 = Instruments connected to a daisy chained hub provided with the VRS
        ///<br/>0x00000010 = Connected or Unused port 1
        ///<br/>0x00000020 = Connected or Unused port 2
        ///<br/>0x00000040 = Connected or Unused port 3
        ///<br/>0x00000100 = Connected or Unused port 4
        ///<br/>0x00000200 = Connected or Unused port 5
        ///<br/>0x00000400 = Connected or Unused port 6
        ///<br/>0x00001000 = Connected or Unused port 7
        ///<br/>0x00002000 = Connected or Unused port 8
        ///<br/>0x00004000 = Connected or Unused port 9
        ///<br/>0x00010000 = Connected or Unused port 10
        ///<br/>0x00020000 = Connected or Unused port 11
        ///<br/>0x00040000 = Connected or Unused port 12
        ///<br/>0x00100000 = Connected or Unused port 13
        ///<br/>0x00200000 = Connected or Unused port 14
        ///<br/>0x00400000 = Connected or Unused port 15
        ///<br/>0x00500000 = Combination of multiple ports (example of setting 1, 4, and 14: 0x00500011)
        ///<br/>0xFFFFFFFF = Use current system power settings (no power state change).This value can be used to query the current power settings.</param>
        /// <param name="powerOn">Sets the power state (1 = power on, 0 = power off) for the specified hubChain.</param>
        public SetUsbPortsPower_Request (TU32 hubChain,TBool powerOn)
        {
            // Both values are kept as given, without copying or checking against the port masks
            // listed above.
            this.hubChain = hubChain;
            this.powerOn = powerOn;
        }
        #region Properties
        /// <summary>
        /// Specifies which ports to turn power on / off.Each hex digit indicates a port to turn on / off:
        ///<br/>0x00000000 = None
        ///<br/>0x00000001 = Primary Port (Must use HubChain=1 for legacy hubs (previous to V5.96.2) which have no Daisy Chain support).
        ///<br/>0x00000002 = Instruments connected to a daisy chained hub provided with the VRS
        ///<br/>0x00000010 = Connected or Unused port 1
        ///<br/>0x00000020 = Connected or Unused port 2
        ///<br/>0x00000040 = Connected or Unused port 3
        ///<br/>0x00000100 = Connected or Unused port 4
        ///<br/>0x00000200 = Connected or Unused port 5
        ///<br/>0x00000400 = Connected or Unused port 6
        ///<br/>0x00001000 = Connected or Unused port 7
        ///<br/>0x00002000 = Connected or Unused port 8
        ///<br/>0x00004000 = Connected or Unused port 9
        ///<br/>0x00010000 = Connected or Unused port 10
        ///<br/>0x00020000 = Connected or Unused port 11
        ///<br/>0x00040000 = Connected or Unused port 12
        ///<br/>0x00100000 = Connected or Unused port 13
        ///<br/>0x00200000 = Connected or Unused port 14
        ///<br/>0x00400000 = Connected or Unused port 15
        ///<br/>0x00500000 = Combination of multiple ports (example of setting 1, 4, and 14: 0x00500011)
        ///<br/>0xFFFFFFFF = Use current system power settings (no power state change).This value can be used to query the current power settings.
        /// </summary>
        public TU32 HubChain
        {
            get { return hubChain; }
            set { hubChain = value; }
        }
        private TU32 hubChain;
        /// <summary>
        /// Sets the power state (1 = power on, 0 = power off) for the specified hubChain.
        /// </summary>
        public TBool PowerOn
        {
            get { return powerOn; }
            set { powerOn = value; }
        }
        private TBool powerOn;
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
            try
            {
                // The 4-byte hubChain is written before the powerOn flag, and the parse below
                // reads them in the same order.
                hubChain.ToBinaryStream (writer);
                // The table gives powerOn two bytes, so the encoded size depends on how TBool
                // writes itself, not on this class.
                powerOn.ToBinaryStream (writer);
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
                // The mask is read exactly as sent; 0xFFFFFFFF (no change, query) and combined
                // masks such as 0x00500011 for ports 1, 4 and 14 are not checked here.
                reader.UnPack (out hubChain);
                reader.UnPack (out powerOn);
                // Complete is set only after both fields are read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing, so callers can tell a partly read request from
                // a complete one.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
    }
}
