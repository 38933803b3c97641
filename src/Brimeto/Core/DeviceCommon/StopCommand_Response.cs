/*
 * Describes the StopCommand response, Func_Id 0xD8 on interface 2, which has no payload.
 * ToBinaryStream writes nothing. ParseBinaryStream reads nothing and marks Parsed as Complete, so
 * receiving it changes no field on the instance. It shares Id, name and a TU16 timeout of 10 with
 * StopCommand_Request, and the Id also with StopCommandEvent_Event.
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
    /// Response class with no fields section at all, since the message carries no data.
    /// </summary>
    [Response]
    class StopCommand_Response : DeviceResponse<StopCommand_Response>
    {
        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD8;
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
                // Always false, like the other StopCommand classes.
                return false;
            }
        }
        #endregion
        #region ================================================ Func_Id Property ================================================
        /// <summary>
        /// ID for response
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                // Same 0xD8 as the request it answers.
                return StopCommand_Response.Id;
            }
        }
        #endregion 
        #region ================================================ Func_Name Property ================================================
        /// <summary>
        /// Name of response
        /// </summary>
        public override string Func_Name
        {
            get
            {
                // Name shared with StopCommand_Request.
                return "StopCommand";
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
                // Interface 2, shared with all messages here.
                return 2;
            }
        }
        #endregion
        #region ================================================ DefaultTimeOut Property ================================================
        /// <summary>
        /// Timeout value for this response
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // A TU16 of 10, matching StopCommand_Request.DefaultTimeOut. A new instance is
                // built each time.
                return new TU16(10);
            }
        }
        #endregion

        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StopCommand_Response
        /// </summary>
        public StopCommand_Response()
            : base()
        {
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Empty ToBinaryStream Message ================================================
        /// <summary>
        /// Serializes StopCommand_Response to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StopCommand_Response  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Try block kept in the same shape as the parsers that read fields.
            try
            {
                // The reader is not touched, so its position is unchanged when parsing is marked
                // Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records the failure, then rethrows the original exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

    }
}
