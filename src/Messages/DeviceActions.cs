/*
 * Defines the request and response messages for five device operations: get device info,
 * unregister device, register client, unregister client and trace settings. Each class reports a
 * fixed Port equal to its opcode, a Label, a Level of 255 and a Descriptor, and each response
 * reports the same Port number as its request. Write sends the fields to a BinaryWriter in
 * declaration order. Read takes them back through TypeCodes.ReadInstance in that same order and
 * then sets Kind to Loaded. If any step fails, Read sets Kind to Faulted and rethrows the
 * exception to the caller.
 */
using System;

namespace Messages
{
    #region Get Device Info
    /// <summary>
    /// Get-device-info request: target byte, 16-bit serial and 32-bit payload, in this wire order.
    /// </summary>
    [Sequence]
    internal class GetDeviceInfoRequest : ValueRecord<GetDeviceInfoRequest>
    {
        /// <summary>
        /// Written first and read first, ahead of the serial and the payload.
        /// </summary>
        private ByteValue targetId;
        private UInt16Value serial;
        private UInt32Value payload;

        /// <summary>
        /// Port returns this value, and the matching response also uses 2.
        /// </summary>
        public const byte GetDeviceInfoOpcode = 2;

        /// <summary>
        /// Creates a fresh instance for every field, so Write has an object to call on before any
        /// property is set.
        /// </summary>
        public GetDeviceInfoRequest()
        {
            targetId = new ByteValue();
            serial = new UInt16Value();
            payload = new UInt32Value();
        }

        /// <summary>
        /// Assigns the arguments to the fields in the same order they take on the wire.
        /// </summary>
        public GetDeviceInfoRequest(ByteValue myTargetId, UInt16Value mySerial, UInt32Value myPayload)
        {
            targetId = myTargetId;
            serial = mySerial;
            payload = myPayload;
        }

        #region properties
        /// <summary>
        /// The setters replace the field outright, so the next Write sends whatever value was
        /// assigned last.
        /// </summary>
        public ByteValue TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        public UInt16Value Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        public UInt32Value Payload
        {
            get { return payload; }
            set { payload = value; }
        }
        #endregion
        #region public overrides
        /// <summary>
        /// IsDefault is hard-wired to false, and the attribute declares false as its default value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        /// <summary>
        /// Port comes from the opcode constant, so changing the constant changes the port this
        /// request reports.
        /// </summary>
        public override byte Port { get { return GetDeviceInfoOpcode; } }

        public override string Label { get { return "GetDeviceInfo"; } }

        /// <summary>
        /// Every class in this file returns the same Level of 255.
        /// </summary>
        public override byte Level { get { return 255; } }

        /// <summary>
        /// Descriptor 3, shared with register, unregister and trace packets.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        /// <summary>
        /// Write and Read must list the same fields in the same order; changing one alone misaligns
        /// every later field.
        /// </summary>
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            // The catch rethrows the original exception unchanged. Fields written before the
            // failure stay in the stream.
            try
            {
                targetId.Write(SendStream);
                serial.Write(SendStream);
                payload.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Each out argument replaces the field's current instance, including the one made
                // by the default constructor.
                TypeCodes.ReadInstance<ByteValue>(ResponseStream, out targetId);
                TypeCodes.ReadInstance<UInt16Value>(ResponseStream, out serial);
                TypeCodes.ReadInstance<UInt32Value>(ResponseStream, out payload);
                // Loaded is set only after the last field reads without error.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Faulted is set before the exception leaves the method, so a caller that catches
                // it can check Kind. Fields read before the failure keep their new values.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Get-device-info response carrying a list of ControllerState entries.
    /// </summary>
    [Mapping]
    internal class GetDeviceInfoResponse : ReadableValue<GetDeviceInfoResponse>
    {
        /// <summary>
        /// This list is the whole body of the response; it has no other fields.
        /// </summary>
        private ItemList<ControllerState> info;

        /// <summary>
        /// Same number as GetDeviceInfoOpcode, so request and response report the same Port.
        /// </summary>
        public const byte ResponseOpcode = 2;

        /// <summary>
        /// Starts with an empty list rather than null, so Write can run on a freshly built
        /// response.
        /// </summary>
        public GetDeviceInfoResponse()
        {
            info = new ItemList<ControllerState>();
        }

        public GetDeviceInfoResponse(ItemList<ControllerState> myInfo)
        {
            // Stores the caller's list as the body.
            info = myInfo;
        }

        #region properties
        /// <summary>
        /// Converts between the list and an array in both directions, so DeviceList hands out an
        /// array form of info, not the field itself.
        /// </summary>
        public ControllerState[] DeviceList
        {
            get { return (ControllerState[])info; }
            set { info = (ItemList<ControllerState>)value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return ResponseOpcode; } }

        public override string Label { get { return "GetDeviceInfo"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                // The list writes itself, with nothing written before or after it.
                info.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // The list is read as one value; how its count is encoded is left to ItemList.
                TypeCodes.ReadInstance<ItemList<ControllerState>>(ResponseStream, out info);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A failure while reading the list marks the response Faulted and rethrows the
                // exception.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region UnRegister Device
    /// <summary>
    /// Unregister-device request: only the target byte.
    /// </summary>
    [Sequence]
    internal class UnregisterDeviceRequest : ValueRecord<UnregisterDeviceRequest>
    {
        /// <summary>
        /// The single field of this request; its body is just the target.
        /// </summary>
        private ByteValue targetId;

        /// <summary>
        /// Port 5; the unregister-device response uses the same number.
        /// </summary>
        public const byte UnregisterDeviceOpcode = 5;

        public UnregisterDeviceRequest()
        {
            // Creates a fresh instance so Write has an object to call on.
            targetId = new ByteValue();
        }

        public UnregisterDeviceRequest(ByteValue myTargetId)
        {
            targetId = myTargetId;
        }

        #region properties
        /// <summary>
        /// Replacing TargetId changes the only value this request sends.
        /// </summary>
        public ByteValue TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return UnregisterDeviceOpcode; } }

        public override string Label { get { return "UnregisterDevice"; } }

        public override byte Level { get { return 255; } }

        /// <summary>
        /// Descriptor 3 puts this packet in the same group as get-device-info and trace settings.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                // Writes the target and nothing more.
                targetId.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // A single read. The response is marked Loaded once the target arrives.
                TypeCodes.ReadInstance<ByteValue>(ResponseStream, out targetId);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // On failure Kind becomes Faulted, then the exception is rethrown.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Unregister-device response with no fields, confirming receipt only.
    /// </summary>
    [Mapping]
    internal class UnregisterDeviceResponse : ReadableValue<UnregisterDeviceResponse>
    {
        /// <summary>
        /// Same number as UnregisterDeviceOpcode.
        /// </summary>
        public const byte ResponseOpcode = 5;

        /// <summary>
        /// There are no fields, so the constructor has nothing to set up.
        /// </summary>
        public UnregisterDeviceResponse()
        {
        }

        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return ResponseOpcode; } }

        public override string Label { get { return "UnregisterDevice"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        /// <summary>
        /// Writes nothing; this response has an empty body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter SendStream)
        {
        }

        /// <summary>
        /// Always sets Loaded; nothing is consumed from the stream.
        /// </summary>
        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region Register Client To Device
    /// <summary>
    /// Register-client request: target byte, 16-bit target serial and 32-bit client info.
    /// </summary>
    [Sequence]
    [Brimeto.Types.UsesMapping]
    internal class RegisterClientToDeviceRequest : ValueRecord<RegisterClientToDeviceRequest>
    {
        /// <summary>
        /// The target byte leads the body, as it does in the other requests.
        /// </summary>
        private ByteValue targetId;
        /// <summary>
        /// 16 bits wide here, while the trace-settings request carries a 32-bit target serial.
        /// </summary>
        private UInt16Value targetSerial;
        /// <summary>
        /// The last field written and the last read.
        /// </summary>
        private UInt32Value clientInfo;

        /// <summary>
        /// Port 4; the register-client response also uses 4.
        /// </summary>
        public const byte RegisterClientOpcode = 4;

        public RegisterClientToDeviceRequest()
        {
            // Creates a fresh instance for each field so Write can run before any property is set.
            targetId = new ByteValue();
            targetSerial = new UInt16Value();
            clientInfo = new UInt32Value();
        }

        /// <summary>
        /// The parameter names match the FieldLabel strings on the properties, apart from the case
        /// of the first letter.
        /// </summary>
        public RegisterClientToDeviceRequest(ByteValue myClientTargetId, UInt16Value myClientTargetSerial, UInt32Value myClientInfo)
        {
            targetId = myClientTargetId;
            targetSerial = myClientTargetSerial;
            clientInfo = myClientInfo;
        }

        #region properties

        /// <summary>
        /// FieldLabel gives this property a different name from TargetId where the label is used.
        /// </summary>
        [FieldLabel("MyClientTargetId")]
        public ByteValue TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        /// <summary>
        /// Same labelling as TargetId: the label replaces the property name TargetSerial.
        /// </summary>
        [FieldLabel("MyClientTargetSerial")]
        public UInt16Value TargetSerial
        {
            get { return targetSerial; }
            set { targetSerial = value; }
        }

        /// <summary>
        /// ClientInfo has no FieldLabel, so it keeps its own name wherever labels are used.
        /// </summary>
        public UInt32Value ClientInfo
        {
            get { return clientInfo; }
            set { clientInfo = value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return RegisterClientOpcode; } }

        public override string Label { get { return "RegisterClientToDevice"; } }

        public override byte Level { get { return 255; } }

        /// <summary>
        /// Descriptor 4 groups the client register and unregister packets apart from the device
        /// packets, which use 3.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)4; } }
        #endregion
        #region IMessageFormatter stuff
        /// <summary>
        /// Order is target, serial, client info; Read must match it.
        /// </summary>
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                // The target byte goes first; Read takes it first as well.
                targetId.Write(SendStream);
                targetSerial.Write(SendStream);
                clientInfo.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Reads target, serial and client info in the order Write used, then marks the
                // packet Loaded.
                TypeCodes.ReadInstance<ByteValue>(ResponseStream, out targetId);
                TypeCodes.ReadInstance<UInt16Value>(ResponseStream, out targetSerial);
                TypeCodes.ReadInstance<UInt32Value>(ResponseStream, out clientInfo);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Fields read before the failure keep their new values, and Kind shows Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Register-client response: 16-bit serial, 32-bit descriptor and ASCII credentials, unlike the
    /// empty device responses.
    /// </summary>
    [Mapping]
    internal class RegisterClientToDeviceResponse : ReadableValue<RegisterClientToDeviceResponse>
    {
        /// <summary>
        /// The first field of the response.
        /// </summary>
        private UInt16Value serial;
        /// <summary>
        /// A 32-bit body field. It is separate from the Descriptor override, which returns the
        /// fixed value 4.
        /// </summary>
        private UInt32Value descriptor3;
        /// <summary>
        /// The last field; how its length is encoded on the wire is left to AsciiStringValue.
        /// </summary>
        private AsciiStringValue credentials;

        /// <summary>
        /// Same number as RegisterClientOpcode.
        /// </summary>
        public const byte RegisterClientResponseOpcode = 4;

        public RegisterClientToDeviceResponse()
        {
            // Creates fresh instances so Write works on a response built with the default
            // constructor.
            serial = new UInt16Value();
            descriptor3 = new UInt32Value();
            credentials = new AsciiStringValue();
        }

        /// <summary>
        /// The arguments go into the fields in wire order: serial, descriptor, credentials.
        /// </summary>
        public RegisterClientToDeviceResponse(UInt16Value mySerial, UInt32Value myDescriptor, AsciiStringValue myCredentials)
        {
            serial = mySerial;
            descriptor3 = myDescriptor;
            credentials = myCredentials;
        }

        #region properties

        public UInt16Value Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        /// <summary>
        /// Gets and sets the body field, not the Descriptor override.
        /// </summary>
        public UInt32Value Descriptor3
        {
            get { return descriptor3; }
            set { descriptor3 = value; }
        }

        public AsciiStringValue Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return RegisterClientResponseOpcode; } }

        public override string Label { get { return "RegisterClientToDevice"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)4; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                // The response starts with the serial; it has no target byte, unlike the request.
                serial.Write(SendStream);
                // The 32-bit descriptor follows the serial; Read expects it second.
                descriptor3.Write(SendStream);
                // The credentials go last, so a reader finds every fixed-width field before the
                // string.
                credentials.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Reads in Write's order: serial, then descriptor3, then credentials.
                TypeCodes.ReadInstance<UInt16Value>(ResponseStream, out serial);
                TypeCodes.ReadInstance<UInt32Value>(ResponseStream, out descriptor3);
                TypeCodes.ReadInstance<AsciiStringValue>(ResponseStream, out credentials);
                // Loaded only after the credentials string, the last field, reads in full.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // A short or malformed string leaves earlier fields set and Kind at Faulted, and
                // the exception is rethrown.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
    #endregion
    #region UnregisterClientFromDevice
    /// <summary>
    /// Unregister-client request: target byte followed by the 16-bit client serial.
    /// </summary>
    [Sequence]
    [Brimeto.Types.UsesMapping]
    internal class UnregisterClientFromDeviceRequest : ValueRecord<UnregisterClientFromDeviceRequest>
    {
        /// <summary>
        /// Sent first, ahead of the client serial.
        /// </summary>
        private ByteValue targetId;
        /// <summary>
        /// The 16-bit serial identifying the client to be removed.
        /// </summary>
        private UInt16Value clientSerial;

        /// <summary>
        /// Port 6; the unregister-client response also uses 6.
        /// </summary>
        public const byte UnregisterClientOpcode = 6;

        public UnregisterClientFromDeviceRequest()
        {
            // Creates fresh instances so Write always has objects to call on.
            targetId = new ByteValue();
            clientSerial = new UInt16Value();
        }

        /// <summary>
        /// Stores the target first and the serial second, matching the wire order.
        /// </summary>
        public UnregisterClientFromDeviceRequest(ByteValue myClientTargetId, UInt16Value myClientSerial)
        {
            targetId = myClientTargetId;
            clientSerial = myClientSerial;
        }

        #region properties
        /// <summary>
        /// Unlike the register-client request, TargetId here has no FieldLabel, so it keeps its own
        /// name.
        /// </summary>
        public ByteValue TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        /// <summary>
        /// FieldLabel names this property differently from ClientSerial where the label is used.
        /// </summary>
        [FieldLabel("MyClientSerial")]
        public UInt16Value ClientSerial
        {
            get { return clientSerial; }
            set { clientSerial = value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return UnregisterClientOpcode; } }

        public override string Label { get { return "UnregisterClientFromDevice"; } }

        public override byte Level { get { return 255; } }

        /// <summary>
        /// Descriptor 4 places this packet with register-client rather than with the device
        /// packets.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)4; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                // Target, then client serial; Read expects this same order.
                targetId.Write(SendStream);
                clientSerial.Write(SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Reads both fields, then marks the packet Loaded.
                TypeCodes.ReadInstance<ByteValue>(ResponseStream, out targetId);
                TypeCodes.ReadInstance<UInt16Value>(ResponseStream, out clientSerial);

                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Kind becomes Faulted, and the exception is rethrown for the caller.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Unregister-client response with no fields.
    /// </summary>
    [Mapping]
    internal class UnregisterClientFromDeviceResponse : ReadableValue<UnregisterClientFromDeviceResponse>
    {
        /// <summary>
        /// Same number as UnregisterClientOpcode.
        /// </summary>
        public const byte UnregisterClientResponseOpcode = 6;

        /// <summary>
        /// There are no fields to initialise.
        /// </summary>
        public UnregisterClientFromDeviceResponse()
        {
        }

        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return UnregisterClientResponseOpcode; } }

        public override string Label { get { return "UnregisterClientFromDevice"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)4; } }
        #endregion
        #region IMessageFormatter stuff
        /// <summary>
        /// Writes nothing; the response body is empty.
        /// </summary>
        public override void Write(System.IO.BinaryWriter SendStream)
        {
        }

        /// <summary>
        /// Reads nothing and always reports Loaded.
        /// </summary>
        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Reading never touches the stream, so only this assignment runs.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
    #endregion

    #region TraceSettings
    /// <summary>
    /// Trace-settings request: target byte, 32-bit target serial, 32-bit source, 16-bit threshold
    /// and an ExtraPayload enum.
    /// </summary>
    [Sequence]
    [Brimeto.Types.UsesMapping]
    internal class TraceSettingsRequest2 : ValueRecord<TraceSettingsRequest2>
    {
        /// <summary>
        /// The target byte leads this body too.
        /// </summary>
        private ByteValue targetId;
        /// <summary>
        /// Here the target serial is 32 bits, whereas the register-client request sends 16; the two
        /// are not interchangeable on the wire.
        /// </summary>
        private UInt32Value targetSerial;
        /// <summary>
        /// The second 32-bit field, written right after the target serial.
        /// </summary>
        private UInt32Value source;
        /// <summary>
        /// A 16-bit field, sent just before the category.
        /// </summary>
        private UInt16Value threshold;
        /// <summary>
        /// Stored as an ExtraPayload enum value, not a wrapper object. So it has no Write of its
        /// own and goes through WriteEnum.
        /// </summary>
        private ExtraPayload category;

        /// <summary>
        /// Port 7; the trace-settings response also uses 7.
        /// </summary>
        public const byte TraceSettingsOpcode = 7;

        public TraceSettingsRequest2()
        {
            targetId = new ByteValue();
            targetSerial = new UInt32Value();
            source = new UInt32Value();
            threshold = new UInt16Value();
            // The default constructor sets the category to ExtraPayload.None rather than leaving
            // it unset.
            category = ExtraPayload.None;
        }

        /// <summary>
        /// The arguments are stored in wire order, with the category last.
        /// </summary>
        public TraceSettingsRequest2(ByteValue myClientTargetId, UInt32Value myClientTargetSerial, UInt32Value mySource, UInt16Value myThreshold, ExtraPayload myCategory)
        {
            targetId = myClientTargetId;
            targetSerial = myClientTargetSerial;
            source = mySource;
            threshold = myThreshold;
            category = myCategory;
        }

        #region properties
        /// <summary>
        /// The same labels as the register-client request. TargetSerial here is 32 bits while the
        /// other is 16, so they are not interchangeable.
        /// </summary>
        [FieldLabel("MyClientTargetId")]
        public ByteValue TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        [FieldLabel("MyClientTargetSerial")]
        public UInt32Value TargetSerial
        {
            get { return targetSerial; }
            set { targetSerial = value; }
        }

        /// <summary>
        /// Source has no FieldLabel and keeps its own name.
        /// </summary>
        public UInt32Value Source
        {
            get { return source; }
            set { source = value; }
        }

        public UInt16Value Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }

        /// <summary>
        /// Assigning a Category changes the enum value WriteEnum sends last.
        /// </summary>
        public ExtraPayload Category
        {
            get { return category; }
            set { category = value; }
        }
        #endregion
        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return TraceSettingsOpcode; } }

        public override string Label { get { return "TraceSettings"; } }

        public override byte Level { get { return 255; } }

        /// <summary>
        /// Descriptor 3 places trace settings with the device packets, even though its properties
        /// carry client-style labels.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        public override void Write(System.IO.BinaryWriter SendStream)
        {
            try
            {
                // Four wrapper fields write themselves in order; the enum follows as the last
                // step.
                targetId.Write(SendStream);
                targetSerial.Write(SendStream);
                source.Write(SendStream);
                threshold.Write(SendStream);
                // The enum goes last through WriteEnum; ReadEnum in Read must use the same
                // ExtraPayload type so the widths agree.
                SerializableObject.WriteEnum<ExtraPayload>(category, SendStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Reads the four wrapper fields in Write's order before the enum.
                TypeCodes.ReadInstance<ByteValue>(ResponseStream, out targetId);
                TypeCodes.ReadInstance<UInt32Value>(ResponseStream, out targetSerial);
                TypeCodes.ReadInstance<UInt32Value>(ResponseStream, out source);
                TypeCodes.ReadInstance<UInt16Value>(ResponseStream, out threshold);
                // ReadEnum's result is cast back to ExtraPayload before it is stored.
                category = (ExtraPayload)SerializableObject.ReadEnum<ExtraPayload>(ResponseStream);

                // Loaded is set only after all five fields, the enum included, have read.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // If the enum fails to read, the earlier four fields are already replaced but Kind
                // shows Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Trace-settings response with no fields, confirming the change was received.
    /// </summary>
    [Mapping]
    internal class TraceSettingsResponse : ReadableValue<TraceSettingsResponse>
    {
        /// <summary>
        /// Same number as TraceSettingsOpcode.
        /// </summary>
        public const byte TraceSettingsResponseOpcode = 7;

        /// <summary>
        /// There are no fields, so the constructor has nothing to do.
        /// </summary>
        public TraceSettingsResponse()
        {
        }

        #region public overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return TraceSettingsResponseOpcode; } }

        public override string Label { get { return "TraceSettings"; } }

        public override byte Level { get { return 255; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)3; } }
        #endregion
        #region IMessageFormatter stuff
        /// <summary>
        /// Writes nothing; the response carries no body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter SendStream)
        {
        }

        /// <summary>
        /// Consumes no bytes and always sets Loaded.
        /// </summary>
        public override void Read(System.IO.BinaryReader ResponseStream, int Bytes)
        {
            try
            {
                // Set without reading from the stream, so the response is Loaded as soon as Read
                // is called.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
    #endregion
}
