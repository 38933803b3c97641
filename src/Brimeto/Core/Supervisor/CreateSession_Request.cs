using Brimeto.Types.Boundary;
using Brimeto.Types.Collections;
using Brimeto.Types;
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Core.Supervisor;
using System.ComponentModel;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Creates a USB bus accessor session with a specified timeout
    ///<para>Messaging information  (refer to <see cref="BuildingMessages"/> section for description of fields):</para>
    ///<para>#Type: Request Message</para>
    ///<para>#ID: 24 (0x18)</para>
    ///<para>#Length: 6 + sessionDescriptionLength + 1 + 4 = sessionDescriptionLength + 11</para>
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
    ///            <description>sessionDescriptionLength + 1</description>
    ///            <description>STRA</description>
    ///            <description>sessionDescription</description>
    ///            <description>Session description that is displayed when an application tries to use instruments also connected to this session.</description>
    ///        </item>
    ///        <item>
    ///            <description>4</description>
    ///            <description>UINT32</description>
    ///            <description>sessionTimeout</description>
    ///            <description>The session timeout in seconds.Periodically commands must be sent using the session id within the specified timeout.Otherwise the session will expire which means no instrument commands can be sent on this session id.</description>
    ///        </item>
    ///    </list>
    /// </summary>
    [Request]
    internal class CreateSession_Request : DeviceRequest<CreateSession_Request>
    {
        /// <summary>
        /// Instrument ID
        /// </summary>
        public const byte Id = 0x18;

        /// <summary>
        /// Default constructor
        /// </summary>
        public CreateSession_Request() { sessionDescription = new TStringA();sessionTimeout = new TU32();}
        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="sessionDescription">Session description that is displayed when an application tries to use instruments also connected to this session.</param>
        /// <param name="sessionTimeout">The session timeout in seconds.Periodically commands must be sent using the session id within the specified timeout.Otherwise the session will expire which means no instrument commands can be sent on this session id.</param>
        public CreateSession_Request (TStringA sessionDescription,TU32 sessionTimeout)
        {
            // The timeout is in seconds per the summary; zero or very large values are passed
            // through unchecked.
            this.sessionDescription = sessionDescription;
            this.sessionTimeout = sessionTimeout;
        }
        #region Properties
        /// <summary>
        /// Session description that is displayed when an application tries to use instruments also connected to this session.
        /// </summary>
        public TStringA SessionDescription
        {
            get { return sessionDescription; }
            set { sessionDescription = value; }
        }
        private TStringA sessionDescription;
        /// <summary>
        /// The session timeout in seconds.Periodically commands must be sent using the session id within the specified timeout.Otherwise the session will expire which means no instrument commands can be sent on this session id.
        /// </summary>
        public TU32 SessionTimeout
        {
            get { return sessionTimeout; }
            set { sessionTimeout = value; }
        }
        private TU32 sessionTimeout;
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
                // The description is written first as a TStringA, so its length varies, and the
                // timeout that follows therefore has no fixed offset; the table gives the total as
                // sessionDescriptionLength + 11.
                sessionDescription.ToBinaryStream (writer);
                // The timeout must come after the description, because the parse reads them in
                // that order.
                sessionTimeout.ToBinaryStream (writer);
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
                // The description has to be read before the timeout, since only the string's own
                // encoding shows where the timeout begins.
                reader.UnPack (out sessionDescription);
                reader.UnPack (out sessionTimeout);
                // Complete only after both fields have been read.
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
