namespace Brimeto.Core.CommonTypes
{
    #region TraceHeader Type Definition
    ///<summary>Content trace packet header for PNAV device which is prepended to every packet generated due to trace content being turned on.</summary>
    [Brimeto.Types.Data]
    internal class TraceHeader : Brimeto.Types.Devices.DeviceValueType
    {
        #region [TraceHeader] Private Members
        private Brimeto.Types.TU32 deviceSerial;                     ///<summary>Serial number of node that spewed trace data.</summary>
        private Brimeto.Core.CommonTypes.TSyncTime timestamp;        ///<summary>Clock time that the packet was sent onto the pNav network.</summary>
        private Brimeto.Types.TU16 dataTypeId;                       ///<summary>Data type ID of the packet to which the trace message was prepended.</summary>
        private Brimeto.Types.TU16 traceChannel;                     ///<summary>The channel selected to output the traffic log.</summary>
        /// <summary>
        /// The parse path accepts any 16-bit value here. Only 1 and 2 carry the meanings listed
        /// below.
        /// </summary>
        private Brimeto.Types.TU16 traceCode;                        ///<summary>Trace identifier indicating type of trace data; 1 = Receive, 2 = Transmit</summary>
        private Brimeto.Types.TU16 presentation;                     ///<summary>Bitmask of how the data is to be presented over the serial IP.</summary>
        private Brimeto.Types.TU8 deviceType;                        ///<summary>Indicates device type that spewed the trace data.</summary>
        private Brimeto.Types.TBool isArray;                         ///<summary>Indicates whether or not the message is an array.</summary>
        private Brimeto.Types.TU16 reserved1;                        ///<summary>Reserved.</summary>
        private Brimeto.Types.TU32 reserved2;                        ///<summary>Reserved.</summary>
        #endregion

        #region [TraceHeader] Constants
        /// <summary>
        /// Reported through Type_Id so that readers can pick this class for a packet. It must stay
        /// unique among value types: 0x0410 is 1040 in decimal.
        /// </summary>
        public const System.UInt16 TypeId = 1040;	//Value Type ID = 0x0410 = 1040
        #endregion

        #region [TraceHeader] Constructors
        /// <summary>
        /// Default / Unpack constructor for TraceHeader
        /// </summary>
        public TraceHeader()
        {
            // The default constructor fills every field with a fresh empty instance, so Equals,
            // ToBinaryStream and ParseBinaryStream never meet a null field on an object built this
            // way.
            deviceSerial = new Brimeto.Types.TU32();                //Serial number of node that spewed trace data.
            timestamp = new Brimeto.Core.CommonTypes.TSyncTime();   //Clock time that the packet was sent onto the pNav network.
            dataTypeId = new Brimeto.Types.TU16();                  //Data type ID of the packet to which the trace message was prepended.
            traceChannel = new Brimeto.Types.TU16();                //The channel selected to output the traffic log.
            traceCode = new Brimeto.Types.TU16();                   //Trace identifier indicating type of trace data; 1 = Receive, 2 = Transmit
            presentation = new Brimeto.Types.TU16();                //Bitmask of how the data is to be presented over the serial IP.
            deviceType = new Brimeto.Types.TU8();                   //Indicates device type that spewed the trace data.
            isArray = new Brimeto.Types.TBool();                    //Indicates whether or not the message is an array.
            reserved1 = new Brimeto.Types.TU16();                   //Reserved.
            reserved2 = new Brimeto.Types.TU32();                   //Reserved.
        }

        /// <summary>
        /// Constructor for TraceHeader
        /// </summary>
        public TraceHeader(Brimeto.Types.TU32 deviceSerial, Brimeto.Core.CommonTypes.TSyncTime timestamp, Brimeto.Types.TU16 dataTypeId, Brimeto.Types.TU16 traceChannel, Brimeto.Types.TU16 traceCode, Brimeto.Types.TU16 presentation, Brimeto.Types.TU8 deviceType, Brimeto.Types.TBool isArray, Brimeto.Types.TU16 reserved1, Brimeto.Types.TU32 reserved2)
        {
            // The parameters are stored as given, so a null argument stays null and makes Equals
            // or ToBinaryStream throw when that field is reached.
            this.deviceSerial = deviceSerial;
            this.timestamp = timestamp;
            this.dataTypeId = dataTypeId;
            this.traceChannel = traceChannel;
            this.traceCode = traceCode;
            this.presentation = presentation;
            this.deviceType = deviceType;
            this.isArray = isArray;
            this.reserved1 = reserved1;
            this.reserved2 = reserved2;
        }
        #endregion

        #region [TraceHeader] Public Accessor Methods
        ///<summary>Serial number of node that spewed trace data.</summary>
        public Brimeto.Types.TU32 DeviceSerial
        {
            get { return deviceSerial; }
            set { deviceSerial = value; }
        }
        ///<summary>Clock time that the packet was sent onto the pNav network.</summary>
        public Brimeto.Core.CommonTypes.TSyncTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }
        ///<summary>Data type ID of the packet to which the trace message was prepended.</summary>
        public Brimeto.Types.TU16 DataTypeId
        {
            get { return dataTypeId; }
            set { dataTypeId = value; }
        }
        ///<summary>The channel selected to output the traffic log.</summary>
        public Brimeto.Types.TU16 TraceChannel
        {
            get { return traceChannel; }
            set { traceChannel = value; }
        }
        ///<summary>Trace identifier indicating type of trace data; 1 = Receive, 2 = Transmit</summary>
        public Brimeto.Types.TU16 TraceCode
        {
            get { return traceCode; }
            set { traceCode = value; }
        }
        ///<summary>Bitmask of how the data is to be presented over the serial IP.</summary>
        public Brimeto.Types.TU16 Presentation
        {
            get { return presentation; }
            set { presentation = value; }
        }
        ///<summary>Indicates device type that spewed the trace data.</summary>
        public Brimeto.Types.TU8 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }
        ///<summary>Indicates whether or not the message is an array.</summary>
        public Brimeto.Types.TBool IsArray
        {
            get { return isArray; }
            set { isArray = value; }
        }
        ///<summary>Reserved.</summary>
        public Brimeto.Types.TU16 Reserved1
        {
            get { return reserved1; }
            set { reserved1 = value; }
        }
        ///<summary>Reserved.</summary>
        public Brimeto.Types.TU32 Reserved2
        {
            get { return reserved2; }
            set { reserved2 = value; }
        }
        #endregion

        #region [TraceHeader] Public Override Methods
        /// <summary>
        /// Get the Device.Core.Device.ValueType Type ID.  
        /// </summary>
        public override System.UInt16 Type_Id
        {
            get
            {
                return TraceHeader.TypeId;
            }
        }
        #endregion

        #region [TraceHeader] Overridden Basic Object Methods
        /// <summary>
        /// Hashcode Override of Object.GetHashCode for 'TraceHeader'
        /// </summary>
        /// <returns>Hashcode of the Object</returns>
        public override int GetHashCode()
        {
            // Every instance returns the same hash code, so two headers that are Equal always hash
            // alike, whatever their field values. Hash-based collections then place all instances
            // in one bucket.
            return default(int);
        }

        /// <summary>
        /// Equals Override of Object.Equals for 'TraceHeader'
        /// </summary>
        /// <param name="obj">object to compare 'this' to</param>
        /// <returns>Equality (true) / Inequality (false)</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // An exact type check is used, not "is", so an object of any other type, including a
            // subclass, is compared by the base class Equals and not field by field.
            if (!(obj).GetType().Equals(typeof(TraceHeader)))
                return base.Equals(obj);

            TraceHeader val = (TraceHeader)obj;

            // Fields are compared in declaration order, and the first mismatch returns false
            // without checking the rest.
            if (!(deviceSerial.Equals(val.deviceSerial)))
                return false;

            if (!(timestamp.Equals(val.timestamp)))
                return false;

            if (!(dataTypeId.Equals(val.dataTypeId)))
                return false;

            if (!(traceChannel.Equals(val.traceChannel)))
                return false;

            if (!(traceCode.Equals(val.traceCode)))
                return false;

            if (!(presentation.Equals(val.presentation)))
                return false;

            if (!(deviceType.Equals(val.deviceType)))
                return false;

            if (!(isArray.Equals(val.isArray)))
                return false;

            if (!(reserved1.Equals(val.reserved1)))
                return false;

            if (!(reserved2.Equals(val.reserved2)))
                return false;

            return true;
        }

        /// <summary>
        /// Equality Override of '==' for 'TraceHeader'
        /// </summary>
        public static bool operator ==(TraceHeader a, TraceHeader b)
        {
            // Casting to object makes these null tests use reference comparison. Comparing with ==
            // on TraceHeader here would call this operator again and recurse without end.
            if ((object)a == null && (object)b == null)
                return true;
            // Exactly one side is null here, and that is never equal. Both non-null cases go to
            // Equals.
            if ((object)a == null || (object)b == null)
                return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Non-Equality Override of '!=' for 'TraceHeader'
        /// </summary>
        public static bool operator !=(TraceHeader a, TraceHeader b)
        {
            // Defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }
        #endregion

        #region [TraceHeader] Serialization
        /// <summary>
        /// Marshal TraceHeader to a stream (Includes the data type ID in the stream)
        /// </summary>
        /// <param name="writer">Binary stream writer to write the value to.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writing order is the wire layout and must match the read order in
                // ParseBinaryStream field for field. The summary mentions the data type ID, but
                // this body writes only the ten fields below.
                deviceSerial.ToBinaryStream(writer);                //Serial number of node that spewed trace data.
                timestamp.ToBinaryStream(writer);                   //Clock time that the packet was sent onto the pNav network.
                dataTypeId.ToBinaryStream(writer);                  //Data type ID of the packet to which the trace message was prepended.
                traceChannel.ToBinaryStream(writer);                //The channel selected to output the traffic log.
                traceCode.ToBinaryStream(writer);                   //Trace identifier indicating type of trace data; 1 = Receive, 2 = Transmit
                presentation.ToBinaryStream(writer);                //Bitmask of how the data is to be presented over the serial IP.
                deviceType.ToBinaryStream(writer);                  //Indicates device type that spewed the trace data.
                isArray.ToBinaryStream(writer);                     //Indicates whether or not the message is an array.
                // The reserved fields are written back with whatever values they hold, so a header
                // that is parsed and then written again keeps its original bytes.
                reserved1.ToBinaryStream(writer);                   //Reserved.
                reserved2.ToBinaryStream(writer);                   //Reserved.
            }
            catch (System.Exception)
            {
                // The catch only rethrows, so the exception reaches the caller with its original
                // stack. Unlike the parse path, writing sets no status.
                throw;
            }
        }

        /// <summary>
        /// Unmarshal TraceHeader from a stream (Assumes that the data type ID in the stream has been already parsed)
        /// </summary>
        /// <param name="reader">Binary stream reader to get the value from</param>
        /// <param name="count">Count of the size of the entire stream (used only by array types)</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Fields are read in exactly the order ToBinaryStream writes them. Each read
                // advances the reader, so reordering, adding or removing a line here without the
                // same change in ToBinaryStream shifts every later field onto the wrong bytes.
                Brimeto.Types.Globals.UnPack(reader, out deviceSerial);     //Serial number of node that spewed trace data.
                Brimeto.Types.Globals.UnPack(reader, out timestamp);        //Clock time that the packet was sent onto the pNav network.
                Brimeto.Types.Globals.UnPack(reader, out dataTypeId);       //Data type ID of the packet to which the trace message was prepended.
                Brimeto.Types.Globals.UnPack(reader, out traceChannel);     //The channel selected to output the traffic log.
                Brimeto.Types.Globals.UnPack(reader, out traceCode);        //Trace identifier indicating type of trace data; 1 = Receive, 2 = Transmit
                Brimeto.Types.Globals.UnPack(reader, out presentation);     //Bitmask of how the data is to be presented over the serial IP.
                Brimeto.Types.Globals.UnPack(reader, out deviceType);       //Indicates device type that spewed the trace data.
                Brimeto.Types.Globals.UnPack(reader, out isArray);          //Indicates whether or not the message is an array.
                Brimeto.Types.Globals.UnPack(reader, out reserved1);        //Reserved.
                Brimeto.Types.Globals.UnPack(reader, out reserved2);        //Reserved.
                // Parsed is set to Complete only after the last field is read. When any read
                // throws, the catch marks it Failed and rethrows, so callers can tell a partial
                // read from a full one. Fields read before the failure keep their new values.
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Record the failure before rethrowing. The exception itself still reaches the
                // caller unchanged.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region Capability Type Definition
    ///<summary>Message sent by a node to indicate the capability of the node.</summary>
    [Brimeto.Types.Data]
    internal class Capability : Brimeto.Types.Devices.DeviceValueType
    {
        #region [Capability] Private Members
        /// <summary>
        /// Unlike the other fields, this is a plain enum rather than a Brimeto wrapper type. It is
        /// therefore read with ReadEnum and compared by value.
        /// </summary>
        private CapabilityType type;                                     ///<summary>Type of data for which the capability is communicated.</summary>
        private Brimeto.Types.TU16 id;                                   ///<summary>Capability specific identifier.</summary>
        private Brimeto.Types.TBool errorDetected;                       ///<summary>When 'true', indicates that the capability is in faulted (error) state.</summary>
        private Brimeto.Types.TBool calibrated;                          ///<summary>When 'true', indicates that the capability has been node calibrated.</summary>
        private Brimeto.Types.TBool userCalibrated;                      ///<summary>When 'true', indicates that the capability has been user calibrated.</summary>
        /// <summary>
        /// The three strings are read consecutively, so each must end where its terminator says for
        /// the next read to start at the right byte.
        /// </summary>
        private Brimeto.Types.TStringA name;                             ///<summary>Null-terminated string that identifies the capability.</summary>
        private Brimeto.Types.TStringA revision;                         ///<summary>Null-terminated string that indicates the revision / version of the capability hardware.</summary>
        private Brimeto.Types.TStringA serial;                           ///<summary>Null-terminated string that indicates the serial number of the capability hardware.</summary>
        /// <summary>
        /// This is read last in the message, so its length comes from the stream itself and not
        /// from the count parameter of ParseBinaryStream.
        /// </summary>
        private Brimeto.Types.TArray<Brimeto.Types.TU16> dependencies;   ///<summary>Dependencies of the capability for application to utilize (notify user if inconsistencies are found).</summary>
        #endregion

        #region [Capability] Constants
        /// <summary>
        /// Returned by Type_Id. 0x0034 equals 52, and the value must not collide with the ID of any
        /// other value type.
        /// </summary>
        public const System.UInt16 TypeId = 52;	//Value Type ID = 0x0034 = 52
        #endregion

        #region [Capability] Constructors
        /// <summary>
        /// Default / Unpack constructor for Capability
        /// </summary>
        public Capability()
        {
            // An enum needs no allocation, so the default is the None member rather than a new
            // object.
            type = Brimeto.Core.CommonTypes.CapabilityType.None;            //Type of data for which the capability is communicated.
            id = new Brimeto.Types.TU16();                                  //Capability specific identifier.
            errorDetected = new Brimeto.Types.TBool();                      //When 'true', indicates that the capability is in faulted (error) state.
            calibrated = new Brimeto.Types.TBool();                         //When 'true', indicates that the capability has been node calibrated.
            userCalibrated = new Brimeto.Types.TBool();                     //When 'true', indicates that the capability has been user calibrated.
            name = new Brimeto.Types.TStringA();                            //Null-terminated string that identifies the capability.
            revision = new Brimeto.Types.TStringA();                        //Null-terminated string that indicates the revision / version of the capability hardware.
            serial = new Brimeto.Types.TStringA();                          //Null-terminated string that indicates the serial number of the capability hardware.
            dependencies = new Brimeto.Types.TArray<Brimeto.Types.TU16>();  //Dependencies of the capability for application to utilize (notify user if inconsistencies are found).
        }

        /// <summary>
        /// Constructor for Capability
        /// </summary>
        public Capability(Brimeto.Core.CommonTypes.CapabilityType type, Brimeto.Types.TU16 id, Brimeto.Types.TBool errorDetected, Brimeto.Types.TBool calibrated, Brimeto.Types.TBool userCalibrated, Brimeto.Types.TStringA name, Brimeto.Types.TStringA revision, Brimeto.Types.TStringA serial, Brimeto.Types.TArray<Brimeto.Types.TU16> dependencies)
        {
            // Arguments are stored as given with no null checks. A null reference field later
            // breaks Equals when that field is compared.
            this.type = type;
            this.id = id;
            this.errorDetected = errorDetected;
            this.calibrated = calibrated;
            this.userCalibrated = userCalibrated;
            this.name = name;
            this.revision = revision;
            this.serial = serial;
            this.dependencies = dependencies;
        }
        #endregion

        #region [Capability] Public Accessor Methods
        ///<summary>Type of data for which the capability is communicated.</summary>
        public Brimeto.Core.CommonTypes.CapabilityType Type
        {
            get { return type; }
            set { type = value; }
        }
        ///<summary>Capability specific identifier.</summary>
        public Brimeto.Types.TU16 Id
        {
            get { return id; }
            set { id = value; }
        }
        ///<summary>When 'true', indicates that the capability is in faulted (error) state.</summary>
        public Brimeto.Types.TBool ErrorDetected
        {
            get { return errorDetected; }
            set { errorDetected = value; }
        }
        ///<summary>When 'true', indicates that the capability has been node calibrated.</summary>
        public Brimeto.Types.TBool Calibrated
        {
            get { return calibrated; }
            set { calibrated = value; }
        }
        ///<summary>When 'true', indicates that the capability has been user calibrated.</summary>
        public Brimeto.Types.TBool UserCalibrated
        {
            get { return userCalibrated; }
            set { userCalibrated = value; }
        }
        ///<summary>Null-terminated string that identifies the capability.</summary>
        public Brimeto.Types.TStringA Name
        {
            get { return name; }
            set { name = value; }
        }
        ///<summary>Null-terminated string that indicates the revision / version of the capability hardware.</summary>
        public Brimeto.Types.TStringA Revision
        {
            get { return revision; }
            set { revision = value; }
        }
        ///<summary>Null-terminated string that indicates the serial number of the capability hardware.</summary>
        public Brimeto.Types.TStringA Serial
        {
            get { return serial; }
            set { serial = value; }
        }
        ///<summary>Dependencies of the capability for application to utilize (notify user if inconsistencies are found).</summary>
        public Brimeto.Types.TU16[] Dependencies
        {
            // The property exposes a plain TU16 array while the field stays a TArray. Both
            // directions go through the conversion operators of TArray, so the getter may return a
            // different object on each call.
            get { return (Brimeto.Types.TU16[])dependencies; }
            set { dependencies = (Brimeto.Types.TArray<Brimeto.Types.TU16>)value; }
        }
        #endregion

        #region [Capability] Public Override Methods
        /// <summary>
        /// Get the Device.Core.Device.ValueType Type ID.  
        /// </summary>
        public override System.UInt16 Type_Id
        {
            get
            {
                return Capability.TypeId;
            }
        }
        #endregion

        #region [Capability] Overridden Basic Object Methods
        /// <summary>
        /// Hashcode Override of Object.GetHashCode for 'Capability'
        /// </summary>
        /// <returns>Hashcode of the Object</returns>
        public override int GetHashCode()
        {
            // Every instance returns the same hash code, so instances that compare Equal always
            // share a hash even though the fields change through the setters.
            return default(int);
        }

        /// <summary>
        /// Equals Override of Object.Equals for 'Capability'
        /// </summary>
        /// <param name="obj">object to compare 'this' to</param>
        /// <returns>Equality (true) / Inequality (false)</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an object whose runtime type is exactly Capability gets the field-by-field
            // comparison. Anything else falls back to the base class Equals.
            if (!(obj).GetType().Equals(typeof(Capability)))
                return base.Equals(obj);

            Capability val = (Capability)obj;

            if (!(type.Equals(val.type)))
                return false;

            if (!(id.Equals(val.id)))
                return false;

            if (!(errorDetected.Equals(val.errorDetected)))
                return false;

            if (!(calibrated.Equals(val.calibrated)))
                return false;

            if (!(userCalibrated.Equals(val.userCalibrated)))
                return false;

            if (!(name.Equals(val.name)))
                return false;

            if (!(revision.Equals(val.revision)))
                return false;

            if (!(serial.Equals(val.serial)))
                return false;

            // The dependencies field is compared through its own Equals. Whether two arrays with
            // the same elements count as equal depends on that TArray implementation.
            if (!(dependencies.Equals(val.dependencies)))
                return false;

            return true;
        }

        /// <summary>
        /// Equality Override of '==' for 'Capability'
        /// </summary>
        public static bool operator ==(Capability a, Capability b)
        {
            // The casts to object keep these null checks from calling this operator recursively.
            // Two nulls are equal, and one null is never equal to an instance.
            if ((object)a == null && (object)b == null)
                return true;
            if ((object)a == null || (object)b == null)
                return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Non-Equality Override of '!=' for 'Capability'
        /// </summary>
        public static bool operator !=(Capability a, Capability b)
        {
            // Kept as the exact negation of == so the null handling above applies to both
            // operators.
            return !(a == b);
        }
        #endregion

        #region [Capability] Serialization
        /// <summary>
        /// Unmarshal Capability from a stream (Assumes that the data type ID in the stream has been already parsed)
        /// </summary>
        /// <param name="reader">Binary stream reader to get the value from</param>
        /// <param name="count">Count of the size of the entire stream (used only by array types)</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The capability type is read first as an enum, apart from the Globals.UnPack
                // helpers used for the other fields. It must stay first because the fields after
                // it are read in place from the same reader and depend on where it ends.
                type = (Brimeto.Core.CommonTypes.CapabilityType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Core.CommonTypes.CapabilityType>(reader);
                Brimeto.Types.Globals.UnPack(reader, out id);                               //Capability specific identifier.
                Brimeto.Types.Globals.UnPack(reader, out errorDetected);                    //When 'true', indicates that the capability is in faulted (error) state.
                Brimeto.Types.Globals.UnPack(reader, out calibrated);                       //When 'true', indicates that the capability has been node calibrated.
                Brimeto.Types.Globals.UnPack(reader, out userCalibrated);                   //When 'true', indicates that the capability has been user calibrated.
                Brimeto.Types.Globals.UnPack(reader, out name);                             //Null-terminated string that identifies the capability.
                Brimeto.Types.Globals.UnPack(reader, out revision);                         //Null-terminated string that indicates the revision / version of the capability hardware.
                Brimeto.Types.Globals.UnPack(reader, out serial);                           //Null-terminated string that indicates the serial number of the capability hardware.
                Brimeto.Types.Globals.UnPack(reader, out dependencies);                     //Dependencies of the capability for application to utilize (notify user if inconsistencies are found).
                // Parsed becomes Complete only after dependencies, the last field, has been read.
                // A failure on any earlier field leaves it Failed through the catch below.
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                // Mark the value as failed before rethrowing, so that a caller holding this object
                // can see that its fields may be only partly filled from the stream.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
