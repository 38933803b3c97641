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
    /// Creates a USB bus accessor session with a specified timeout
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Response Message</para>
    ///<para>#ID: 24 (0x18)</para>
    ///<para>#Length: 2 + 4 = 6</para>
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
    ///            <description>4</description>
    ///            <description>UINT32</description>
    ///            <description>sessionId</description>
    ///            <description>An ID that applications must send in every command sent through this interface.
    ///</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Response]
    internal class CreateSession_Response : DeviceResponse<CreateSession_Response>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x18;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CreateSession_Response() { sessionId = new TU32();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="sessionId">An ID that applications must send in every command sent through this interface.
        ///</param>
        public CreateSession_Response (TU32 sessionId)
        {
            // The session id is stored as received; the summary requires it in every later command
            // on this interface.
            this.sessionId = sessionId;
        }
        #region Properties
        /// <summary>
        /// An ID that applications must send in every command sent through this interface.
        ///
        /// </summary>
        public TU32 SessionId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }
        private TU32 sessionId;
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
        public override byte Func_Id { get { return 0x18; } }
        /// <summary>
        /// Name
        /// </summary>
        public override string Func_Name { get { return "CreateSession"; } }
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
                // Only the session id is written; the response code in the table is not part of
                // this method.
                sessionId.ToBinaryStream (writer);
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
                // A 4-byte read, matching the UINT32 sessionId in the table.
                reader.UnPack (out sessionId);
                // Complete only after the id has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marked Failed before rethrowing, so no half-read id is taken as valid.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion DeviceBoundaryApp members and methods
	}
}
