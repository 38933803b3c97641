/*
 * Describes the StopStreamWithData request, Func_Id 0xD4 on interface 2, whose only payload is a
 * TU32 StreamId. ToBinaryStream writes that value and ParseBinaryStream reads it back, so one
 * instance can be both sent and decoded. Parsing ends with Parsed set to Complete, or to Failed
 * before the exception is rethrown. StreamId has the same type as the value
 * StartStreamWithData_Response returns. StopStreamWithData_Response shares Id 0xD4 and carries no
 * payload.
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
    /// Request attribute written fully qualified; no UsesMapping, as no property here carries a
    /// Mapping attribute.
    /// </summary>
    [Brimeto.Types.Request]
    class StopStreamWithData_Request : DeviceRequest<StopStreamWithData_Request>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fStreamId;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD4;
        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// Pass-through with no validation; any value, zero included, is written as is.
        /// </summary>
        public TU32 StreamId
        {
            get { return fStreamId; }
            set { fStreamId = value; }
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
                // Always false, like the other classes here.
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
                // Shared with StopStreamWithData_Response.Id.
                return StopStreamWithData_Request.Id;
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
                // Name string also reported by StopStreamWithData_Response.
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
                // A TU16 of 2, the same as the StartStreamWithData pair. A new instance is built
                // per read.
                return new TU16(2);
            }
        }
        #endregion
        
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StopStreamWithData_Request
        /// </summary>
        public StopStreamWithData_Request()
            : base()
        {
            // A fresh TU32 gives StreamId a value before anything is assigned or parsed.
            this.fStreamId = new TU32();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for StopStreamWithData_Request
        /// </summary>
        public StopStreamWithData_Request( TU32 streamId)
            : base()
        {
            // Stores streamId as given, with no checks.
            this.fStreamId = streamId;
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes StopStreamWithData_Request to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single write is the entire payload and mirrors the single read in
                // ParseBinaryStream.
                fStreamId.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, preserving the stack trace.
                throw;
            }
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StopStreamWithData_Request  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Overwrites fStreamId through the out parameter. If the read throws, the old
                // value stays.
                Globals.UnPack<TU32>(reader, out fStreamId);
                // Set only after the stream id has been read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records Failed before rethrowing, so the status and the exception both reach the
                // caller.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
