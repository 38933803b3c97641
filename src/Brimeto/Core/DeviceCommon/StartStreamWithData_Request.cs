/*
 * Describes the StartStreamWithData request, Func_Id 0xD3 on interface 2. Its payload is three
 * TU32 values, Count, Interval and DataChecksum, followed by a TBlob Data. ParseBinaryStream reads
 * the four fields in that order. It sets Parsed to Complete only when all four have been read, or
 * to Failed before rethrowing any exception. StartStreamWithData_Response shares Id 0xD3 and
 * returns a TU32 StreamId, the same type as the single field of StopStreamWithData_Request.
 * DefaultTimeOut reports a TU16 of 2 here and in that response.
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
    /// As in Bounce_Request, UsesMapping accompanies the Mapping attribute on DataChecksum.
    /// </summary>
    [Brimeto.Types.Request]
    [UsesMapping]
    class StartStreamWithData_Request : DeviceRequest<StartStreamWithData_Request>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fCount;
        /// <summary>
        /// Second field on the wire, read between fCount and fDataChecksum.
        /// </summary>
        private TU32 fInterval;
        private TU32 fDataChecksum;
        /// <summary>
        /// Blob read last, after the three TU32 fields.
        /// </summary>
        private TBlob fData;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD3;
        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// No range is enforced; zero or any other value is stored as given.
        /// </summary>
        public TU32 Count
        {
            get { return fCount; }
            set { fCount = value; }
        }

        /// <summary>
        /// Pass-through with no validation of the value.
        /// </summary>
        public TU32 Interval
        {
            get { return fInterval; }
            set { fInterval = value; }
        }

        /// <summary>
        /// The Mapping argument "chk:Data" mentions the Data property by name, so keep the string
        /// in step if Data is renamed.
        /// </summary>
        [Mapping("chk:Data")]
        public TU32 DataChecksum
        {
            get { return fDataChecksum; }
            set { fDataChecksum = value; }
        }

        public TBlob Data
        {
            get { return fData; }
            set { fData = value; }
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
        /// ID for request
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                // Same value as StartStreamWithData_Response.Id.
                return StartStreamWithData_Request.Id;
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
        /// Timeout value for this request
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // A TU16 of 2, lower than the 10 used by the Bounce and StopCommand messages. A
                // new instance is built on each read.
                return new TU16(2);
            }
        }
        #endregion

        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StartStreamWithData_Request
        /// </summary>
        public StartStreamWithData_Request()
            : base()
        {
            // All four fields start as fresh instances, so they hold values even before
            // ParseBinaryStream runs.
            this.fCount = new TU32();
            this.fInterval = new TU32();
            this.fDataChecksum = new TU32();
            this.fData = new TBlob();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for StartStreamWithData_Request
        /// </summary>
        public StartStreamWithData_Request( TU32 count,  TU32 interval,  TU32 dataChecksum,  TBlob data)
            : base()
        {
            // Stores all four arguments as given. dataChecksum is not computed from data here.
            this.fCount = count;
            this.fInterval = interval;
            this.fDataChecksum = dataChecksum;
            this.fData = data;
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load StartStreamWithData_Request  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The read order is the wire layout: count, interval, checksum, then the blob.
                // Reordering these lines changes how every incoming payload is decoded.
                Globals.UnPack<TU32>(reader, out fCount);
                Globals.UnPack<TU32>(reader, out fInterval);
                // If any read throws, the fields read before it already hold new values and the
                // rest keep their old ones.
                Globals.UnPack<TU32>(reader, out fDataChecksum);
                // The blob comes last, so it starts right after the three fixed TU32 fields.
                Globals.UnPack<TBlob>(reader, out fData);
                // Set only after all four fields are read.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Marks the failure, then rethrows the original exception with its stack trace.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
