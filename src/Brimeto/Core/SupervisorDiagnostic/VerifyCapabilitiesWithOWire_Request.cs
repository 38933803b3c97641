namespace Brimeto.Core.SupervisorDiagnostic
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Security;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>
    /// The VerifyCapabilitiesWithOWire_Request class.
    ///
    /// This request will verify Owire module in the sytem
    /// </summary>
    [Request()]
    internal class VerifyCapabilitiesWithOWire_Request : DeviceRequest<VerifyCapabilitiesWithOWire_Request>
    {
        /// <summary>
        /// This member contains the request function id value.
        /// </summary>
        public const byte Id = 5;
        #region Properties ------------------------------------------------------

        /// <summary>
        /// The meaning of skipList depends on isBlacklist: when it is true the names are excluded,
        /// and when it is false only they are included.
        /// </summary>
        private TArray<TStringA> skipList;
        private TBool isBlacklist;

        /// <summary>
        /// Get or set Skip list. It will decide Blacklist or Whitelist by 'isBlacklist'
        /// </summary>
        public TStringA[] SkipList
        {
            get { return this.skipList; }
            set { this.skipList = value; }
        }

        /// <summary>
        /// Get or set this Skip list is blacklist or whitelist.
        /// TRUE: Blacklist (preferredly)
        /// FALSE: Whitelist
        /// </summary>
        public TBool IsBlacklist
        {
            get { return this.isBlacklist; }
            set { this.isBlacklist = value; }
        }

        #endregion
        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyCapabilitiesWithOWire_Request"/> object.
        /// </summary>
        public VerifyCapabilitiesWithOWire_Request()
        {
            // The defaults are an empty list and a fresh TBool, so a default request still
            // serializes both fields.
            this.skipList = new TArray<TStringA>();
            this.isBlacklist = new TBool();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerifyCapabilitiesWithOWire_Request"/> object.
        /// </summary>
        public VerifyCapabilitiesWithOWire_Request(TArray<TStringA> skipList, TBool isBlacklist)
        {
            // Both arguments are stored as given, without null checks.
            this.skipList = skipList;
            this.isBlacklist = isBlacklist;
        }
        #endregion ------------------------------------




        #region Properties -------------------------------

        /// <summary>
        ///
        ///  Tell if the Function is internal function of the lib or not
        ///
        /// </summary>
        [DefaultValue(false)]
        public override System.Boolean IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the function Id  value.
        /// </summary>
        public override Byte Func_Id
        {
            get
            {
                return VerifyCapabilitiesWithOWire_Request.Id;
            }
        }

        /// <summary>
        /// Gets the function name.
        /// </summary>
        public override String Func_Name
        {
            get
            {
                return "VerifyCapabilitiesWithOWire";
            }
        }

        /// <summary>
        /// Gets the interface Id of the device owning this function
        /// </summary>
        public override Byte Func_InterfaceId
        {
            get
            {
                return 254;
            }
        }


        /// <summary>
        /// Gets the default request timeout (second) of this function.
        /// </summary>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Verifying modules gets a 20 second default.
                return (TU16) 20;
            }
        }

        #endregion ---------------------------------------




        #region Function Methods ------------------------

        /// <summary>
        /// Convert object to binary stream.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The list is written before the flag, and ParseBinaryStream must read them in
                // that same order.
                this.skipList.ToBinaryStream(writer);
                this.isBlacklist.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Parse a request or response parameters from the binary stream.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                // The list must be read first because the writer emits it before the flag;
                // swapping the two reads would misinterpret the bytes.
                Globals.UnPack<TArray<TStringA>>(reader, out this.skipList);
                Globals.UnPack<TBool>(reader, out this.isBlacklist);
                // Complete is set only once both the list and the flag have been read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // If either read fails the request is marked Failed; skipList may already be
                // replaced when the flag read is the one that fails.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }




        #endregion ---------------------------------------





    } // End of class
} // End of namesapce
