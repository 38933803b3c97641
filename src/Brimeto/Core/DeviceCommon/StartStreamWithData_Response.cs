/*
 * Describes the StartStreamWithData response, Func_Id 0xD3 on interface 2, whose only payload is a
 * TU32 StreamId. ToBinaryStream writes that one value and ParseBinaryStream reads it back. Parsing
 * sets Parsed to Complete after a successful read, or to Failed before rethrowing an exception.
 * StreamId has the same type as the single field of StopStreamWithData_Request and the first field
 * of StreamWithData_Event. The timeout is a TU16 of 2, matching StartStreamWithData_Request.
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
    /// Declared with the short Response attribute name, like the other response classes in this
    /// group.
    /// </summary>
    [Response]
    class StartStreamWithData_Response : DeviceResponse<StartStreamWithData_Response>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fStreamId;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD3;
        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// Pass-through with no validation; zero is stored like any other value.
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
                // Equal to StartStreamWithData_Request.Id (0xD3), which pairs this response with
                // that request by Id and by the name below.
                return StartStreamWithData_Response.Id;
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
                // Same name string as the request it answers.
                return "StartStreamWithData";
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
                // A new TU16 of 2 on every read, so callers never share one instance.
                return new TU16(2);
            }
        }
        #endregion

        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StartStreamWithData_Response
        /// </summary>
        public StartStreamWithData_Response()
            : base()
        {
            // A fresh TU32 gives StreamId a value before any parse or assignment.
            this.fStreamId = new TU32();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for StartStreamWithData_Response
        /// </summary>
        public StartStreamWithData_Response( TU32 streamId)
            : base()
        {
            // Stores streamId as given, with no checks.
            this.fStreamId = streamId;
        }
        #endregion 

        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes StartStreamWithData_Response to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The single value written is the whole payload, and it matches the single read in
                // ParseBinaryStream.
                fStreamId.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StartStreamWithData_Response  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // UnPack overwrites fStreamId through the out parameter. If it throws, the field's
                // old value remains.
                Globals.UnPack<TU32>(reader, out fStreamId);
                // Reached only after the one field is read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records the failure before rethrowing, so a caller can inspect Parsed
                // afterwards.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
