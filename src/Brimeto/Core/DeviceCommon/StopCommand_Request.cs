/*
 * Describes the StopCommand request, Func_Id 0xD8 on interface 2, which has no fields and no
 * payload. Its ToBinaryStream writes nothing, and its ParseBinaryStream reads nothing from the
 * reader before marking Parsed as Complete. StopCommand_Response and StopCommandEvent_Event use
 * the same Id 0xD8. DefaultTimeOut reports a TU16 of 10, as the response does.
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
    /// Unlike Bounce_Request and StartStreamWithData_Request, it carries no UsesMapping attribute,
    /// consistent with having no properties.
    /// </summary>
    [Brimeto.Types.Request]
    class StopCommand_Request : DeviceRequest<StopCommand_Request>
    {
        //----------------------------------------------------Fields-------------------------------------------------------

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
                // Always false; the DefaultValue attribute does not change this.
                return false;
            }
        }
        #endregion
        #region ================================================ Func_Id Property ================================================
        /// <summary>
        /// ID for request
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                // Shares 0xD8 with StopCommand_Response and StopCommandEvent_Event.
                return StopCommand_Request.Id;
            }
        }
        #endregion 
        #region ================================================ Func_Name Property ================================================
        /// <summary>
        /// Name of request
        /// </summary>
        public override string Func_Name
        {
            get
            {
                // Same name string as StopCommand_Response.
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
                // Interface 2, as for every message in this group.
                return 2;
            }
        }
        #endregion
        #region ================================================ DefaultTimeOut Property ================================================
        /// <summary>
        /// Timeout value for this request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // A TU16 of 10, the same as the Bounce request. A new instance is built on each
                // read.
                return new TU16(10);
            }
        }
        #endregion
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StopCommand_Request
        /// </summary>
        public StopCommand_Request()
            : base()
        {
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Empty ToBinaryStream Message ================================================
        /// <summary>
        /// Serializes StopCommand_Request to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StopCommand_Request  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Only the status assignment sits inside the try block.
            try
            {
                // No bytes are consumed, so the reader's position is unchanged when the request is
                // marked Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Sets Failed and rethrows the original exception if the assignment above throws.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion

    }
}
