/*
 * Describes StopCommandEvent, a client event (DeviceEventFromClient, tagged ClientEvent) with
 * Func_Id 0xD8 on interface 2 and no payload. ToBinaryStream writes nothing, and ParseBinaryStream
 * reads nothing and only marks Parsed as Complete, so an instance holds no state of its own. It
 * uses the same Id 0xD8 and interface as StopCommand_Request and StopCommand_Response.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;
using System.ComponentModel;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Unlike BounceExpired_Event and the other DeviceEventFromServer classes in this group, this
    /// one derives from DeviceEventFromClient and carries ClientEvent.
    /// </summary>
    [ClientEvent]
    class StopCommandEvent_Event : DeviceEventFromClient<StopCommandEvent_Event>
    {
        //------------------------------------------------Fields-------------------------------------------------------

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD8;
        #endregion 
        #region ================================================ Func_Id Property ================================================
        /// <summary>
        /// ID for event
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                // Same value as StopCommand_Request.Id and StopCommand_Response.Id.
                return StopCommandEvent_Event.Id;
            }
        }
        #endregion
        #region ================================================ IsInternal Property ================================================
        /// <summary>
        /// Indicates if event is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                // Always false, like every other class in this group.
                return false;
            }
        }
        #endregion
        #region ================================================ Func_Name Property ================================================
        /// <summary>
        /// Name of event
        /// </summary>
        public override string Func_Name
        {
            get
            {
                // Name string reported for this event.
                return "StopCommandEvent";
            }
        }
        #endregion        
        #region ================================================ Func_InterfaceId Property ================================================
        /// <summary>
        /// Name of Interface Id
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                // Interface 2, shared with all the messages alongside it.
                return 2;
            }
        }
        #endregion
        
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StopCommandEvent_Event
        /// </summary>
        public StopCommandEvent_Event()
            : base()
        {
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Empty ToBinaryStream Message ================================================
        /// <summary>
        /// Serializes StopCommandEvent_Event to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StopCommandEvent_Event  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // The try block contains only the status assignment, kept in the same shape as the
            // parsers that do read data.
            try
            {
                // Nothing is read from reader, so its position is left unchanged and the event is
                // marked Complete at once.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // If setting the status throws, Parsed is set to Failed and the exception is
                // rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
