/*
 * Defines request and response pairs for opcodes 6 through 14: exposure and white-balance
 * settings, start and stop of capture, line stretch and rectification switches, limit queries and
 * an obsolete status query. Most requests start with a TransferMode written by WriteEnum, and some
 * add more enums or nested values. Nested values write themselves and are read back through
 * TypeCodes.ReadInstance, so Read must follow Write's field order exactly. Most responses are
 * empty; the limit responses carry a SyncPair or SyncBundle. Read sets Kind to Loaded, or to
 * Faulted before rethrowing.
 */
using System;
using System.ComponentModel;

namespace Messages
{
    /// <summary>
    /// Carries four exposure values. The default constructor starts from TransferMode.Idle and
    /// ToggleState.Off, plus new SingleValue and UInt32Value instances, so Write always has an
    /// object to call.
    /// </summary>
    [Sequence]
    internal class SetExposureSettingsRequest : ValueRecord<SetExposureSettingsRequest>
    {
        private TransferMode mSensorType;
        private ToggleState mPreClippingThresholdSettings;
        /// <summary>
        /// Exposed through the Gain property, although the field name differs. Write and Read use
        /// the field directly, so the property name has no effect on the wire.
        /// </summary>
        private SingleValue mAcentricZoomSettings;
        /// <summary>
        /// Exposed through the Timing property and written last.
        /// </summary>
        private UInt32Value mCameraExposureSettings;

        /// <summary>
        /// SetExposureSettingsResponse uses the same value, and Port returns it.
        /// </summary>
        public const byte Opcode = 6;

        public SetExposureSettingsRequest()
        {
            mSensorType = TransferMode.Idle;
            mPreClippingThresholdSettings = ToggleState.Off;
            mAcentricZoomSettings = new SingleValue();
            mCameraExposureSettings = new UInt32Value();
        }

        /// <summary>
        /// Takes the four values in the same order Write sends them: sensor mode, pre-clipping
        /// toggle, zoom value, camera exposure.
        /// </summary>
        public SetExposureSettingsRequest(TransferMode sensorType, ToggleState preClipping, SingleValue acentricZoom, UInt32Value cameraExposure)
        {
            mSensorType = sensorType;
            mPreClippingThresholdSettings = preClipping;
            mAcentricZoomSettings = acentricZoom;
            mCameraExposureSettings = cameraExposure;
        }

        /// <summary>
        /// Settings, Mode, Gain and Timing are plain pass-throughs with no checks; whatever is
        /// assigned here is what the next Write emits.
        /// </summary>
        public TransferMode Settings
        {
            get => mSensorType;
            set => mSensorType = value;
        }

        public ToggleState Mode
        {
            get => mPreClippingThresholdSettings;
            set => mPreClippingThresholdSettings = value;
        }

        public SingleValue Gain
        {
            get => mAcentricZoomSettings;
            set => mAcentricZoomSettings = value;
        }

        public UInt32Value Timing
        {
            get => mCameraExposureSettings;
            set => mCameraExposureSettings = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetExposureSettings";

        public override byte Level => 39;

        /// <summary>
        /// Descriptor 2 matches the acentric zoom messages and the white-balance pair;
        /// StartCapturing uses 4, and the rest of this file uses 0.
        /// </summary>
        public override UInt16Value Descriptor => (UInt16Value)2;

        /// <summary>
        /// The wire order is TransferMode, ToggleState, then the SingleValue, then the UInt32Value.
        /// The two enums go through WriteEnum, and the nested values through their own Write
        /// methods.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mSensorType, bw);
                SerializableObject.WriteEnum<ToggleState>(mPreClippingThresholdSettings, bw);
                mAcentricZoomSettings.Write(bw);
                mCameraExposureSettings.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Write field by field. Reordering either method alone would shift every later
        /// value onto the wrong field.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mSensorType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                mPreClippingThresholdSettings = (ToggleState)SerializableObject.ReadEnum<ToggleState>(br);
                // ReadInstance fills the field through its out parameter, replacing the instance
                // the constructor created.
                TypeCodes.ReadInstance<SingleValue>(br, out mAcentricZoomSettings);
                TypeCodes.ReadInstance<UInt32Value>(br, out mCameraExposureSettings);
                // Loaded is set only after all four fields have been read.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // If a later field fails, the fields already read keep their new values while Kind
                // marks the packet Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledges opcode 6 with an empty body: Write emits nothing and Read consumes nothing.
    /// </summary>
    [Mapping]
    internal class SetExposureSettingsResponse : ReadableValue<SetExposureSettingsResponse>
    {
        public const byte Opcode = 6;

        public SetExposureSettingsResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetExposureSettings";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)2;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }

    /// <summary>
    /// White-balance request. Its defaults are TransferMode.Idle, AccessMode.Read and a new
    /// TripleValue, so a default instance can be written without setting anything.
    /// </summary>
    [Sequence]
    internal class SetWhiteBalanceSettingsRequest : ValueRecord<SetWhiteBalanceSettingsRequest>
    {
        private TransferMode mSensorType;
        private AccessMode mWhiteBalanceProcess;
        /// <summary>
        /// Exposed as Correction and serialized after both enums.
        /// </summary>
        private TripleValue mCorrection;

        public const byte Opcode = 7;

        public SetWhiteBalanceSettingsRequest()
        {
            mSensorType = TransferMode.Idle;
            mWhiteBalanceProcess = AccessMode.Read;
            mCorrection = new TripleValue();
        }

        public SetWhiteBalanceSettingsRequest(TransferMode sensorType, AccessMode whiteBalanceProcess, TripleValue correction)
        {
            mSensorType = sensorType;
            mWhiteBalanceProcess = whiteBalanceProcess;
            mCorrection = correction;
        }

        public TransferMode Settings
        {
            get => mSensorType;
            set => mSensorType = value;
        }

        public AccessMode Balance
        {
            get => mWhiteBalanceProcess;
            set => mWhiteBalanceProcess = value;
        }

        public TripleValue Correction
        {
            get => mCorrection;
            set => mCorrection = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetWhiteBalanceSettings";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)2;

        /// <summary>
        /// The wire order is TransferMode, then AccessMode (both through WriteEnum), then the
        /// TripleValue through its own Write.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mSensorType, bw);
                SerializableObject.WriteEnum<AccessMode>(mWhiteBalanceProcess, bw);
                mCorrection.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the two enums before the TripleValue, the same order Write used; a failure while
        /// reading the TripleValue leaves both enums already updated.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mSensorType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                mWhiteBalanceProcess = (AccessMode)SerializableObject.ReadEnum<AccessMode>(br);
                TypeCodes.ReadInstance<TripleValue>(br, out mCorrection);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement for opcode 7.
    /// </summary>
    [Mapping]
    internal class SetWhiteBalanceSettingsResponse : ReadableValue<SetWhiteBalanceSettingsResponse>
    {
        public const byte Opcode = 7;

        public SetWhiteBalanceSettingsResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetWhiteBalanceSettings";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)2;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }

    /// <summary>
    /// Single-field request with the same layout as the acentric zoom requests, but it reports
    /// Descriptor 4.
    /// </summary>
    [Sequence]
    internal class StartCapturingRequest : ValueRecord<StartCapturingRequest>
    {
        private TransferMode mType;

        public const byte Opcode = 8;

        public StartCapturingRequest()
        {
            mType = TransferMode.Idle;
        }

        public StartCapturingRequest(TransferMode type)
        {
            mType = type;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "StartCapturing";

        public override byte Level => 39;

        /// <summary>
        /// Only the StartCapturing pair uses Descriptor 4, and its response repeats the value so
        /// both sides agree.
        /// </summary>
        public override UInt16Value Descriptor => (UInt16Value)4;

        /// <summary>
        /// Only the TransferMode is sent.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mType, bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement for opcode 8; its Descriptor also stays 4.
    /// </summary>
    [Mapping]
    internal class StartCapturingResponse : ReadableValue<StartCapturingResponse>
    {
        public const byte Opcode = 8;

        public StartCapturingResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "StartCapturing";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)4;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }

    /// <summary>
    /// Same layout as StartCapturingRequest; it differs in opcode 9, its Label and Descriptor 0.
    /// </summary>
    [Sequence]
    internal class StopCapturingRequest : ValueRecord<StopCapturingRequest>
    {
        private TransferMode mType;

        public const byte Opcode = 9;

        public StopCapturingRequest()
        {
            mType = TransferMode.Idle;
        }

        public StopCapturingRequest(TransferMode type)
        {
            mType = type;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "StopCapturing";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                // Sends only the TransferMode, read back by Read in the same position.
                SerializableObject.WriteEnum<TransferMode>(mType, bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement for opcode 9.
    /// </summary>
    [Mapping]
    internal class StopCapturingResponse : ReadableValue<StopCapturingResponse>
    {
        public const byte Opcode = 9;

        public StopCapturingResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "StopCapturing";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }

    /// <summary>
    /// Pairs the TransferMode with a BoolValue switch. The default instance holds whatever
    /// BoolValue's parameterless constructor produces.
    /// </summary>
    [Sequence]
    internal class SetLineStretchEnableRequest : ValueRecord<SetLineStretchEnableRequest>
    {
        private TransferMode mType;
        private BoolValue mLineStretch;

        public const byte Opcode = 10;

        public SetLineStretchEnableRequest()
        {
            mType = TransferMode.Idle;
            mLineStretch = new BoolValue();
        }

        public SetLineStretchEnableRequest(TransferMode type, BoolValue lineStretch)
        {
            mType = type;
            mLineStretch = lineStretch;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        public BoolValue Stretch
        {
            get => mLineStretch;
            set => mLineStretch = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetLineStretchEnable";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// Writes the enum first and then the BoolValue through its own Write; Read takes them in
        /// that same order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mType, bw);
                mLineStretch.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                // Replaces the BoolValue created by the constructor with the one read from the
                // stream.
                TypeCodes.ReadInstance<BoolValue>(br, out mLineStretch);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement for opcode 10.
    /// </summary>
    [Mapping]
    internal class SetLineStretchEnableResponse : ReadableValue<SetLineStretchEnableResponse>
    {
        public const byte Opcode = 10;

        public SetLineStretchEnableResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetLineStretchEnable";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }

    /// <summary>
    /// Same two-field layout as SetLineStretchEnableRequest, a TransferMode followed by a
    /// BoolValue, under opcode 11.
    /// </summary>
    [Sequence]
    internal class SetRectificationEnableRequest : ValueRecord<SetRectificationEnableRequest>
    {
        private TransferMode mType;
        private BoolValue mRectification;

        public const byte Opcode = 11;

        public SetRectificationEnableRequest()
        {
            mType = TransferMode.Idle;
            mRectification = new BoolValue();
        }

        public SetRectificationEnableRequest(TransferMode type, BoolValue rectification)
        {
            mType = type;
            mRectification = rectification;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        public BoolValue Rectification
        {
            get => mRectification;
            set => mRectification = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetRectificationEnable";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// Writes the enum first, then the BoolValue. Read depends on this order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mType, bw);
                mRectification.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                // The enum has already been stored when this call runs, so a failure here leaves
                // mType updated and Kind set to Faulted.
                TypeCodes.ReadInstance<BoolValue>(br, out mRectification);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Empty acknowledgement for opcode 11.
    /// </summary>
    [Mapping]
    internal class SetRectificationEnableResponse : ReadableValue<SetRectificationEnableResponse>
    {
        public const byte Opcode = 11;

        public SetRectificationEnableResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "SetRectificationEnable";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }

    /// <summary>
    /// Query request that sends only the TransferMode; the limits come back in
    /// GetBrightnessLimitsResponse under the same opcode 12.
    /// </summary>
    [Sequence]
    internal class GetBrightnessLimitsRequest : ValueRecord<GetBrightnessLimitsRequest>
    {
        private TransferMode mType;

        public const byte Opcode = 12;

        public GetBrightnessLimitsRequest()
        {
            mType = TransferMode.Idle;
        }

        public GetBrightnessLimitsRequest(TransferMode type)
        {
            mType = type;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "GetBrightnessLimits";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mType, bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Unlike the empty acknowledgements, this response carries a payload: a SyncPair exposed as
    /// Limits. The default constructor creates a fresh SyncPair, so Write has an object to call
    /// even before anything is read.
    /// </summary>
    [Mapping]
    internal class GetBrightnessLimitsResponse : ReadableValue<GetBrightnessLimitsResponse>
    {
        private SyncPair mResult;

        public const byte Opcode = 12;

        public GetBrightnessLimitsResponse()
        {
            mResult = new SyncPair();
        }

        public GetBrightnessLimitsResponse(SyncPair result)
        {
            mResult = result;
        }

        public SyncPair Limits
        {
            get => mResult;
            set => mResult = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "GetBrightnessLimits";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// The SyncPair serializes itself here, and Read restores it with TypeCodes.ReadInstance,
        /// so the two must agree on the same byte layout.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                mResult.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                // Overwrites mResult through the out parameter; the instance from the constructor
                // is discarded.
                TypeCodes.ReadInstance<SyncPair>(br, out mResult);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Query request with the same single TransferMode body as GetBrightnessLimitsRequest, under
    /// opcode 13.
    /// </summary>
    [Sequence]
    internal class GetExposureLimitsRequest : ValueRecord<GetExposureLimitsRequest>
    {
        private TransferMode mType;

        public const byte Opcode = 13;

        public GetExposureLimitsRequest()
        {
            mType = TransferMode.Idle;
        }

        public GetExposureLimitsRequest(TransferMode type)
        {
            mType = type;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "GetExposureLimits";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(mType, bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                mType = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Same shape as GetBrightnessLimitsResponse, but its result is a SyncBundle rather than a
    /// SyncPair.
    /// </summary>
    [Mapping]
    internal class GetExposureLimitsResponse : ReadableValue<GetExposureLimitsResponse>
    {
        private SyncBundle mResult;

        public const byte Opcode = 13;

        public GetExposureLimitsResponse()
        {
            mResult = new SyncBundle();
        }

        public GetExposureLimitsResponse(SyncBundle result)
        {
            mResult = result;
        }

        public SyncBundle Limits
        {
            get => mResult;
            set => mResult = value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "GetExposureLimits";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                // The SyncBundle writes its own contents; this message adds nothing before or
                // after it.
                mResult.Write(bw);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader br, int nMsgSize)
        {
            try
            {
                // Reads the SyncBundle back with ReadInstance; Kind stays unchanged until this
                // call returns.
                TypeCodes.ReadInstance<SyncBundle>(br, out mResult);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Marked Obsolete, so the compiler warns wherever it is used. It has no fields, and both Write
    /// and Read move no bytes.
    /// </summary>
    [Obsolete]
    [Sequence]
    internal class GetMipiStatusRequest : ValueRecord<GetMipiStatusRequest>
    {
        public const byte Opcode = 14;

        public GetMipiStatusRequest()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "GetMipiStatus";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        /// <summary>
        /// Sets Kind to Loaded without reading anything from the stream.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, int nMsgSize)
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
    }
}
