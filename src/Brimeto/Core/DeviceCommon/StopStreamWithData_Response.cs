/*
 * Describes the StopStreamWithData response, Func_Id 0xD4 on interface 2, which has no fields and
 * no payload. ToBinaryStream writes nothing. ParseBinaryStream reads nothing and marks Parsed as
 * Complete, so the instance changes no data of its own when parsed. It shares its Id, name and
 * TU16 timeout of 2 with StopStreamWithData_Request.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Response class with no fields; the request's StreamId is not echoed back.
    /// </summary>
    [Response]
    class StopStreamWithData_Response : DeviceResponse<StopStreamWithData_Response>
    {
        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD4;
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
                // Always false, as throughout this group.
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
                // Same 0xD4 as StopStreamWithData_Request.
                return StopStreamWithData_Response.Id;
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
                // Name shared with the request.
                return "StopStreamWithData";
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
                // Interface 2, like every message here.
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
                // A TU16 of 2, matching StopStreamWithData_Request.DefaultTimeOut. A new instance
                // is built on each read.
                return new TU16(2);
            }
        }
        #endregion

        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StopStreamWithData_Response
        /// </summary>
        public StopStreamWithData_Response()
            : base()
        {
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Empty ToBinaryStream Message ================================================
        /// <summary>
        /// Serializes StopStreamWithData_Response to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StopStreamWithData_Response  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Only the status assignment is guarded by the try block.
            try
            {
                // The reader is left untouched, so nothing is consumed before the response is
                // marked Complete.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Sets Failed, then rethrows the original exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
