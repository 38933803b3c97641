/*
 * Describes the Bounce response, Func_Id 0xD2 on interface 2, carrying a TU32 DataChecksum, a
 * TBlob Data and a RequestStatus ValidationResult. ToBinaryStream writes the three values in that
 * order, with the enum going through CalrivoSerializeRoot.WriteEnum. ParseBinaryStream reads them
 * back in the same order through Globals.UnPack and CalrivoSerializeRoot.ReadEnum. Parsed becomes
 * Complete only after all three are read, and Failed if any step throws. An instance built with
 * the empty constructor reports RequestStatus.Ok until a parse or an assignment changes it.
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
    [Response]
    class Bounce_Response : DeviceResponse<Bounce_Response>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fDataChecksum;
        /// <summary>
        /// Blob payload that sits between the checksum and the status on the wire. Its serialized
        /// length therefore decides where the status begins.
        /// </summary>
        private TBlob fData;
        /// <summary>
        /// The only field serialized through the CalrivoSerializeRoot enum helpers instead of
        /// through its own ToBinaryStream or UnPack.
        /// </summary>
        private RequestStatus fValidationResult;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xD2;
        #endregion 
        #region ================================================ Properties ================================================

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

        /// <summary>
        /// Plain pass-through. The stored value goes to WriteEnum as is, with no range check in
        /// this class.
        /// </summary>
        public RequestStatus ValidationResult
        {
            get { return fValidationResult; }
            set { fValidationResult = value; }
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
                // Equal to Bounce_Request.Id, so request and response share 0xD2.
                return Bounce_Response.Id;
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
        /// Timeout value for this response
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Also a TU16 of 10, the same as Bounce_Request.DefaultTimeOut.
                return new TU16(10);
            }
        }
        #endregion

        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for Bounce_Response
        /// </summary>
        public Bounce_Response()
            : base()
        {
            // Fresh instances let the object be written or read from at once.
            this.fDataChecksum = new TU32();
            this.fData = new TBlob();
            // Ok is the default, so a response built without arguments reports Ok unless
            // ValidationResult is assigned or parsed.
            this.fValidationResult = RequestStatus.Ok;
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for Bounce_Response
        /// </summary>
        public Bounce_Response( TU32 dataChecksum,  TBlob data,  RequestStatus validationResult)
            : base()
        {
            // Stores all three arguments as given. validationResult is not checked against the
            // data it accompanies.
            this.fDataChecksum = dataChecksum;
            this.fData = data;
            this.fValidationResult = validationResult;
        }
        #endregion 

        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes Bounce_Response to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The order here is the wire layout: checksum, blob, then enum. Changing it
                // requires the same change in ParseBinaryStream.
                fDataChecksum.ToBinaryStream(writer);
                fData.ToBinaryStream(writer);
                // The enum is written last, after the blob, through the generic helper typed as
                // RequestStatus.
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(fValidationResult, writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion 
        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load Bounce_Response  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads the fields in the same order ToBinaryStream writes them. Each UnPack
                // overwrites its field through the out parameter.
                Globals.UnPack<TU32>(reader, out fDataChecksum);
                // If this read throws, fDataChecksum already holds the new value and
                // fValidationResult still holds its old one.
                Globals.UnPack<TBlob>(reader, out fData);
                // ReadEnum's result is cast back to RequestStatus before it is stored, completing
                // the three-field payload.
                fValidationResult = (RequestStatus)CalrivoSerializeRoot.ReadEnum<RequestStatus>(reader);
                // Reached only after all three reads succeed.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Marks the failure and rethrows the original exception. Fields read before the
                // failing step keep their new values, so a Failed instance can hold a mix of old
                // and new data.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
