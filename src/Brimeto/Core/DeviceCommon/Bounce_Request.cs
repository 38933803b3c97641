/*
 * Describes the Bounce request, Func_Id 0xD2 on interface 2. Its payload is a TU32 DataChecksum
 * followed by a TBlob Data, which ToBinaryStream writes in that order. Bounce_Response shares the
 * Id 0xD2 and the name "Bounce", and begins its own payload with the same two fields before adding
 * a validation result. DefaultTimeOut reports a TU16 of 10.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Request is written here as the fully qualified Brimeto.Types.Request. In every class in this
    /// group, UsesMapping appears exactly where a property carries a Mapping attribute, as
    /// DataChecksum does here.
    /// </summary>
    [Brimeto.Types.Request]
    [UsesMapping]
    class Bounce_Request : DeviceRequest<Bounce_Request>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fDataChecksum;
        /// <summary>
        /// Blob payload written after fDataChecksum. The empty constructor starts it as a TBlob
        /// built with its parameterless constructor.
        /// </summary>
        private TBlob fData;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================

        public const byte Id = 0xD2;

        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// The Mapping argument "chk:Data" mentions the Data property by name, so keep this string
        /// in step if Data is ever renamed.
        /// </summary>
        [Mapping("chk:Data")]
        public TU32 DataChecksum
        {
            get { return fDataChecksum; }
            set { fDataChecksum = value; }
        }

        /// <summary>
        /// Pass-through with no length check. How the blob's contents reach the stream is left
        /// entirely to TBlob.ToBinaryStream.
        /// </summary>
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
                // Same value as Bounce_Response.Id, so this request and its response both use
                // 0xD2.
                return Bounce_Request.Id;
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
                return "Bounce";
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
                // A new TU16 of 10 is built on every read, so each caller gets a separate
                // instance.
                return new TU16(10);
            }
        }
        #endregion
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for Bounce_Request
        /// </summary>
        public Bounce_Request()
            : base()
        {
            // Both fields start as fresh instances, so ToBinaryStream can run on a newly built
            // request without either property being set first.
            this.fDataChecksum = new TU32();
            this.fData = new TBlob();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for Bounce_Request
        /// </summary>
        public Bounce_Request( TU32 dataChecksum,  TBlob data)
            : base()
        {
            // Stores both arguments as given. This constructor does not derive dataChecksum from
            // data; the caller supplies both values.
            this.fDataChecksum = dataChecksum;
            this.fData = data;
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes Bounce_Request to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Checksum goes before the blob, the same order in which
                // Bounce_Response.ParseBinaryStream reads its first two fields.
                fDataChecksum.ToBinaryStream(writer);
                fData.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the exception unchanged, keeping its original stack
                // trace.
                throw;
            }
        }
        #endregion 
    }
}
