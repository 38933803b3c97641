/*
 * Defines the binary message classes for a set of vision commands, each tying an opcode (returned
 * as Port), a Label, a Level of 27 and a Descriptor to a fixed field layout. For most opcodes
 * there is a pair of classes sharing one opcode and label: a Command class that writes its fields
 * to a BinaryWriter and reads them back from a BinaryReader in the same order, and an Empty class
 * with no body at all. Every Read assigns the fields in stream order and then sets Kind to Loaded;
 * if any step throws, it sets Kind to Faulted and rethrows. The classes share no state; they only
 * repeat the same constants.
 */
using System;
using System.IO;
using Brimeto.Core;

namespace Messages
{
    /// <summary>
    /// Capture command carrying an ASCII options string, a file area and a ten-field record, under
    /// opcode 4. Unlike most classes here it has fields but derives from ReadableValue with the
    /// Mapping attribute, and it has no Empty counterpart in this file.
    /// </summary>
    [System.Obsolete()]
    [Mapping]
    internal class CaptureImageCommand2 : ReadableValue<CaptureImageCommand2>
    {
        #region Fields
        /// <summary>
        /// The three fields go on the wire in declaration order (options, area, payload), and Read
        /// expects exactly that order.
        /// </summary>
        private AsciiStringValue m_options;
        private Brimeto.Core.FileTransfer.FileArea m_area;
        private TenFieldRecord m_payload;
        #endregion

        #region Constants
        /// <summary>
        /// Port returns this value; no other class in this file uses opcode 4.
        /// </summary>
        public const System.Byte OpCodeValue = 4;
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with an empty options string, FileArea.None and a fresh record, so Write can run
        /// on a default instance without hitting a null field.
        /// </summary>
        public CaptureImageCommand2()
            : base()
        {
            this.m_options = new AsciiStringValue();
            this.m_area = Brimeto.Core.FileTransfer.FileArea.None;
            this.m_payload = new TenFieldRecord();
        }
        /// <summary>
        /// Stores the arguments as given, with no null check. A null options or payload is only
        /// caught later, when Write calls Write on it.
        /// </summary>
        public CaptureImageCommand2(AsciiStringValue options, Brimeto.Core.FileTransfer.FileArea area, TenFieldRecord payload)
        {
            this.m_options = options;
            this.m_area = area;
            this.m_payload = payload;
        }
        #endregion

        #region Properties
        public AsciiStringValue Options { get { return this.m_options; } set { this.m_options = value; } }
        public Brimeto.Core.FileTransfer.FileArea Area { get { return this.m_area; } set { this.m_area = value; } }
        public TenFieldRecord Payload { get { return this.m_payload; } set { this.m_payload = value; } }
        #endregion

        #region Overrides
        /// <summary>
        /// IsDefault is hard-wired to false, which matches the DefaultValue(false) attribute, so no
        /// instance ever reports itself as a default value.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return CaptureImageCommand2.OpCodeValue; } }
        public override string Label { get { return "CaptureImage"; } }
        public override System.Byte Level { get { return 27; } }
        /// <summary>
        /// Descriptor is 60 here, while most classes in this file return 2.
        /// </summary>
        public override UInt16Value Descriptor { get { return (UInt16Value)60; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// Writes options, then the area enum through WriteEnum, then the payload. Any change to
        /// this order must be made in Read as well, or a round trip will misread every field after
        /// the change.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                this.m_options.Write(bw);
                SerializableObject.WriteEnum<Brimeto.Core.FileTransfer.FileArea>(this.m_area, bw);
                this.m_payload.Write(bw);
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the exception with its original stack. The catch adds
                // nothing to the error itself, and Write never touches Kind.
                throw;
            }
        }

        /// <summary>
        /// The version argument is not consulted, so every version reads the same three-field
        /// layout.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                // ReadInstance writes through its out parameter, so the field is replaced by
                // whatever the stream yields, not filled in place.
                TypeCodes.ReadInstance<AsciiStringValue>(br, out this.m_options);
                this.m_area = (Brimeto.Core.FileTransfer.FileArea)SerializableObject.ReadEnum<Brimeto.Core.FileTransfer.FileArea>(br);
                TypeCodes.ReadInstance<TenFieldRecord>(br, out this.m_payload);
                // Kind becomes Loaded only after all three reads succeed.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // If a read fails partway, the fields already read keep their new values and the
                // later ones keep their old values. Faulted is the only signal that the object is
                // in this mixed state.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// White-balance command under opcode 5, carrying a TransferMode followed by a RequestKind.
    /// ChangeVideoWhiteBalanceEmpty uses the same opcode, label, level and descriptor but sends no
    /// body.
    /// </summary>
    [Sequence]
    internal class ChangeVideoWhiteBalanceCommand : ValueRecord<ChangeVideoWhiteBalanceCommand>
    {
        #region Fields
        private TransferMode m_mode;
        /// <summary>
        /// Second enum on the wire, written straight after the mode.
        /// </summary>
        private RequestKind m_value2;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 5;
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults are TransferMode.Idle and RequestKind.Query. A default-built command
        /// serializes those two enum values.
        /// </summary>
        public ChangeVideoWhiteBalanceCommand()
            : base()
        {
            this.m_mode = TransferMode.Idle;
            this.m_value2 = RequestKind.Query;
        }
        public ChangeVideoWhiteBalanceCommand(TransferMode mode, RequestKind value2)
        {
            this.m_mode = mode;
            this.m_value2 = value2;
        }
        #endregion

        #region Properties
        public TransferMode Mode { get { return this.m_mode; } set { this.m_mode = value; } }
        public RequestKind Value2 { get { return this.m_value2; } set { this.m_value2 = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return ChangeVideoWhiteBalanceCommand.OpCodeValue; } }
        public override string Label { get { return "ChangeVideoWhiteBalance"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// The body is just two enums written back to back through WriteEnum. Its length depends
        /// only on how WriteEnum encodes each enum.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(this.m_mode, bw);
                SerializableObject.WriteEnum<RequestKind>(this.m_value2, bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the two enums in the same order Write produced them, and ignores the version
        /// argument. A failure on the second enum leaves the new mode in place and marks the object
        /// Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                this.m_mode = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                this.m_value2 = (RequestKind)SerializableObject.ReadEnum<RequestKind>(br);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Body-less twin of ChangeVideoWhiteBalanceCommand: same opcode 5, label, level 27 and
    /// descriptor 2. It differs only in having no fields and in deriving from ReadableValue with
    /// the Mapping attribute.
    /// </summary>
    [Mapping]
    internal class ChangeVideoWhiteBalanceEmpty : ReadableValue<ChangeVideoWhiteBalanceEmpty>
    {
        #region Constants
        public const System.Byte OpCodeValue = 5;
        #endregion

        #region Constructors
        public ChangeVideoWhiteBalanceEmpty()
            : base()
        {
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return ChangeVideoWhiteBalanceEmpty.OpCodeValue; } }
        public override string Label { get { return "ChangeVideoWhiteBalance"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        /// <summary>
        /// Writes zero bytes, so the message for this class consists only of whatever framing the
        /// caller adds around the body.
        /// </summary>
        public override void Write(BinaryWriter bw)
        {
        }

        /// <summary>
        /// Consumes nothing from the reader and always leaves the stream position unchanged before
        /// marking the object Loaded.
        /// </summary>
        public override void Read(BinaryReader br, Int32 version)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Brightness command under opcode 7: a TransferMode followed by an Int16Value. It pairs with
    /// ChangeVideoBrightnessEmpty, which shares its opcode, label and descriptor.
    /// </summary>
    [Sequence]
    internal class ChangeVideoBrightnessCommand : ValueRecord<ChangeVideoBrightnessCommand>
    {
        #region Fields
        private TransferMode m_mode;
        /// <summary>
        /// Held as Int16Value, whereas the sharpness command below uses UInt16Value, so the two
        /// bodies are encoded with different value types even though both carry a mode first.
        /// </summary>
        private Int16Value m_brightness;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 7;
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults are Idle mode and a brightness of zero.
        /// </summary>
        public ChangeVideoBrightnessCommand()
            : base()
        {
            this.m_mode = TransferMode.Idle;
            this.m_brightness = new Int16Value(0);
        }
        public ChangeVideoBrightnessCommand(TransferMode mode, Int16Value brightness)
        {
            this.m_mode = mode;
            this.m_brightness = brightness;
        }
        #endregion

        #region Properties
        public TransferMode Mode { get { return this.m_mode; } set { this.m_mode = value; } }
        public Int16Value Brightness { get { return this.m_brightness; } set { this.m_brightness = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return ChangeVideoBrightnessCommand.OpCodeValue; } }
        public override string Label { get { return "ChangeVideoBrightness"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// Mode first, then the brightness value writes itself. Read depends on this order.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(this.m_mode, bw);
                this.m_brightness.Write(bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the mode enum, then replaces the brightness field through ReadInstance, ignoring
        /// the version. Only a full read sets Loaded.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                this.m_mode = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                TypeCodes.ReadInstance<Int16Value>(br, out this.m_brightness);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Body-less variant for opcode 7. Write emits nothing and Read consumes nothing, so it can
    /// stand in wherever the brightness label is needed without a body.
    /// </summary>
    [Mapping]
    internal class ChangeVideoBrightnessEmpty : ReadableValue<ChangeVideoBrightnessEmpty>
    {
        #region Constants
        public const System.Byte OpCodeValue = 7;
        #endregion

        #region Constructors
        public ChangeVideoBrightnessEmpty()
            : base()
        {
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return ChangeVideoBrightnessEmpty.OpCodeValue; } }
        public override string Label { get { return "ChangeVideoBrightness"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        public override void Write(BinaryWriter bw)
        {
        }

        /// <summary>
        /// Reading cannot advance the stream; it only flips Kind to Loaded.
        /// </summary>
        public override void Read(BinaryReader br, Int32 version)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Sharpness command under opcode 10: a TransferMode followed by a UInt16Value. It is paired
    /// with ChangeVideoSharpnessEmpty on the same opcode.
    /// </summary>
    [Sequence]
    internal class ChangeVideoSharpnessCommand : ValueRecord<ChangeVideoSharpnessCommand>
    {
        #region Fields
        private TransferMode m_mode;
        private UInt16Value m_sharpness;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 10;
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults are Idle mode and a sharpness of zero.
        /// </summary>
        public ChangeVideoSharpnessCommand()
            : base()
        {
            this.m_mode = TransferMode.Idle;
            this.m_sharpness = new UInt16Value(0);
        }
        public ChangeVideoSharpnessCommand(TransferMode mode, UInt16Value sharpness)
        {
            this.m_mode = mode;
            this.m_sharpness = sharpness;
        }
        #endregion

        #region Properties
        public TransferMode Mode { get { return this.m_mode; } set { this.m_mode = value; } }
        public UInt16Value Sharpness { get { return this.m_sharpness; } set { this.m_sharpness = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return ChangeVideoSharpnessCommand.OpCodeValue; } }
        public override string Label { get { return "ChangeVideoSharpness"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// Mode enum first, then the sharpness value, the same two-step shape as the brightness
        /// command but with an unsigned value type.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(this.m_mode, bw);
                this.m_sharpness.Write(bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Write field by field and ignores the version. Kind becomes Loaded only after the
        /// sharpness read returns.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                this.m_mode = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                TypeCodes.ReadInstance<UInt16Value>(br, out this.m_sharpness);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Opcode-10 counterpart without a body. Its Port, Label, Level and Descriptor match
    /// ChangeVideoSharpnessCommand exactly.
    /// </summary>
    [Mapping]
    internal class ChangeVideoSharpnessEmpty : ReadableValue<ChangeVideoSharpnessEmpty>
    {
        #region Constants
        public const System.Byte OpCodeValue = 10;
        #endregion

        #region Constructors
        public ChangeVideoSharpnessEmpty()
            : base()
        {
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return ChangeVideoSharpnessEmpty.OpCodeValue; } }
        public override string Label { get { return "ChangeVideoSharpness"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        public override void Write(BinaryWriter bw)
        {
        }

        /// <summary>
        /// Leaves the reader untouched and sets Loaded. The catch path is kept for the same
        /// Faulted-then-rethrow contract as the other Read methods.
        /// </summary>
        public override void Read(BinaryReader br, Int32 version)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Spot-exposure command under opcode 12: a TransferMode followed by three DoubleValue fields,
    /// spot, window and region. It is paired with SetSpotExposureEmpty.
    /// </summary>
    [Sequence]
    internal class SetSpotExposureCommand : ValueRecord<SetSpotExposureCommand>
    {
        #region Fields
        private TransferMode m_mode;
        private DoubleValue m_spot;
        private DoubleValue m_window;
        private DoubleValue m_region;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 12;
        #endregion

        #region Constructors
        /// <summary>
        /// Each DoubleValue gets its own new instance, so the three fields never start out as the
        /// same object.
        /// </summary>
        public SetSpotExposureCommand()
            : base()
        {
            this.m_mode = TransferMode.Idle;
            this.m_spot = new DoubleValue();
            this.m_window = new DoubleValue();
            this.m_region = new DoubleValue();
        }
        /// <summary>
        /// Takes the three values in wire order (spot, window, region). Passing them in a different
        /// order silently changes which value lands in which slot.
        /// </summary>
        public SetSpotExposureCommand(TransferMode mode, DoubleValue spot, DoubleValue window, DoubleValue region)
        {
            this.m_mode = mode;
            this.m_spot = spot;
            this.m_window = window;
            this.m_region = region;
        }
        #endregion

        #region Properties
        public TransferMode Mode { get { return this.m_mode; } set { this.m_mode = value; } }
        public DoubleValue Spot { get { return this.m_spot; } set { this.m_spot = value; } }
        public DoubleValue Window { get { return this.m_window; } set { this.m_window = value; } }
        public DoubleValue Region { get { return this.m_region; } set { this.m_region = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetSpotExposureCommand.OpCodeValue; } }
        public override string Label { get { return "SetSpotExposure"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// Writes the mode, then spot, window and region in that order. Swapping any two of the
        /// three Write calls keeps the byte count but exchanges their meanings on the reading side.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(this.m_mode, bw);
                this.m_spot.Write(bw);
                this.m_window.Write(bw);
                this.m_region.Write(bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the same four fields in sequence. If, for example, the window read throws, spot
        /// already holds the new value while region keeps its old one, and Kind is Faulted.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                this.m_mode = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                TypeCodes.ReadInstance<DoubleValue>(br, out this.m_spot);
                TypeCodes.ReadInstance<DoubleValue>(br, out this.m_window);
                TypeCodes.ReadInstance<DoubleValue>(br, out this.m_region);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Body-less opcode-12 twin with the same label, level 27 and descriptor 2 as
    /// SetSpotExposureCommand.
    /// </summary>
    [Mapping]
    internal class SetSpotExposureEmpty : ReadableValue<SetSpotExposureEmpty>
    {
        #region Constants
        public const System.Byte OpCodeValue = 12;
        #endregion

        #region Constructors
        public SetSpotExposureEmpty()
            : base()
        {
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetSpotExposureEmpty.OpCodeValue; } }
        public override string Label { get { return "SetSpotExposure"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        public override void Write(BinaryWriter bw)
        {
        }

        /// <summary>
        /// Nothing is consumed from the reader; the object is marked Loaded right away.
        /// </summary>
        public override void Read(BinaryReader br, Int32 version)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under opcode 13 carrying a TransferMode, two UInt16Value offsets (X then Y) and a
    /// UInt32Value size. It is paired with SetVgaCenterEmpty.
    /// </summary>
    [Sequence]
    internal class SetVgaCenterCommand : ValueRecord<SetVgaCenterCommand>
    {
        #region Fields
        private TransferMode m_mode;
        private UInt16Value m_offsetX;
        private UInt16Value m_offsetY;
        private UInt32Value m_size;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 13;
        #endregion

        #region Constructors
        /// <summary>
        /// The defaults are Idle mode and freshly constructed offset and size values.
        /// </summary>
        public SetVgaCenterCommand()
            : base()
        {
            this.m_mode = TransferMode.Idle;
            this.m_offsetX = new UInt16Value();
            this.m_offsetY = new UInt16Value();
            this.m_size = new UInt32Value();
        }
        public SetVgaCenterCommand(TransferMode mode, UInt16Value offsetX, UInt16Value offsetY, UInt32Value size)
        {
            this.m_mode = mode;
            this.m_offsetX = offsetX;
            this.m_offsetY = offsetY;
            this.m_size = size;
        }
        #endregion

        #region Properties
        public TransferMode Mode { get { return this.m_mode; } set { this.m_mode = value; } }
        public UInt16Value OffsetX { get { return this.m_offsetX; } set { this.m_offsetX = value; } }
        public UInt16Value OffsetY { get { return this.m_offsetY; } set { this.m_offsetY = value; } }
        public UInt32Value Size { get { return this.m_size; } set { this.m_size = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetVgaCenterCommand.OpCodeValue; } }
        public override string Label { get { return "SetVgaCenter"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// Order on the wire is mode, offsetX, offsetY, size. The two offsets share a type, so
        /// swapping them would still read back without error but with X and Y exchanged.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<TransferMode>(this.m_mode, bw);
                this.m_offsetX.Write(bw);
                this.m_offsetY.Write(bw);
                this.m_size.Write(bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Write exactly and ignores the version. The size is read last, so a short stream
        /// most likely faults there, after both offsets have already been replaced.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                this.m_mode = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                TypeCodes.ReadInstance<UInt16Value>(br, out this.m_offsetX);
                TypeCodes.ReadInstance<UInt16Value>(br, out this.m_offsetY);
                TypeCodes.ReadInstance<UInt32Value>(br, out this.m_size);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Opcode-13 variant without a body, matching SetVgaCenterCommand on label, level and
    /// descriptor.
    /// </summary>
    [Mapping]
    internal class SetVgaCenterEmpty : ReadableValue<SetVgaCenterEmpty>
    {
        #region Constants
        public const System.Byte OpCodeValue = 13;
        #endregion

        #region Constructors
        public SetVgaCenterEmpty()
            : base()
        {
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetVgaCenterEmpty.OpCodeValue; } }
        public override string Label { get { return "SetVgaCenter"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        public override void Write(BinaryWriter bw)
        {
        }

        /// <summary>
        /// Reads nothing from the stream and marks the object Loaded.
        /// </summary>
        public override void Read(BinaryReader br, Int32 version)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under opcode 14 whose entire body is one LinkMode enum. It is paired with
    /// SetTargetIlluminationEmpty.
    /// </summary>
    [Sequence]
    internal class SetTargetIlluminationCommand : ValueRecord<SetTargetIlluminationCommand>
    {
        #region Fields
        private LinkMode m_target;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 14;
        #endregion

        #region Constructors
        public SetTargetIlluminationCommand()
            : base()
        {
            // default(LinkMode) is the enum's zero value, which the language allows even when zero
            // is not a named member. Unlike the other commands, no explicit enum member is chosen
            // here.
            this.m_target = default(LinkMode);
        }
        public SetTargetIlluminationCommand(LinkMode target)
        {
            this.m_target = target;
        }
        #endregion

        #region Properties
        public LinkMode Target { get { return this.m_target; } set { this.m_target = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetTargetIlluminationCommand.OpCodeValue; } }
        public override string Label { get { return "SetTargetIllumination"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// The body is only the single LinkMode written through WriteEnum.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                SerializableObject.WriteEnum<LinkMode>(this.m_target, bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the one enum and marks the object Loaded. There is no partial state here, since a
        /// failure leaves the old target in place.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                this.m_target = (LinkMode)SerializableObject.ReadEnum<LinkMode>(br);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Body-less opcode-14 twin with the same label, level and descriptor as
    /// SetTargetIlluminationCommand.
    /// </summary>
    [Mapping]
    internal class SetTargetIlluminationEmpty : ReadableValue<SetTargetIlluminationEmpty>
    {
        #region Constants
        public const System.Byte OpCodeValue = 14;
        #endregion

        #region Constructors
        public SetTargetIlluminationEmpty()
            : base()
        {
        }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetTargetIlluminationEmpty.OpCodeValue; } }
        public override string Label { get { return "SetTargetIllumination"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
        #endregion

        public override void Write(BinaryWriter bw)
        {
        }

        /// <summary>
        /// Consumes nothing and sets Loaded.
        /// </summary>
        public override void Read(BinaryReader br, Int32 version)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command under opcode 16 carrying a BoolValue and a TransferMode, with descriptor 7. No Empty
    /// class for this opcode appears in this file.
    /// </summary>
    [Sequence]
    internal class SetPanoramaModeCommand : ValueRecord<SetPanoramaModeCommand>
    {
        #region Fields
        private BoolValue m_panorama;
        private TransferMode m_mode;
        #endregion

        #region Constants
        public const System.Byte OpCodeValue = 16;
        #endregion

        #region Constructors
        /// <summary>
        /// Starts with a new BoolValue and Idle mode.
        /// </summary>
        public SetPanoramaModeCommand()
            : base()
        {
            this.m_panorama = new BoolValue();
            this.m_mode = TransferMode.Idle;
        }
        public SetPanoramaModeCommand(BoolValue panorama, TransferMode mode)
        {
            this.m_panorama = panorama;
            this.m_mode = mode;
        }
        #endregion

        #region Properties
        public BoolValue Panorama { get { return this.m_panorama; } set { this.m_panorama = value; } }
        public TransferMode Mode { get { return this.m_mode; } set { this.m_mode = value; } }
        #endregion

        #region Overrides
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault { get { return false; } }
        public override System.Byte Port { get { return SetPanoramaModeCommand.OpCodeValue; } }
        public override string Label { get { return "SetPanoramaMode"; } }
        public override System.Byte Level { get { return 27; } }
        public override UInt16Value Descriptor { get { return (UInt16Value)7; } }
        #endregion

        #region Codec Methods
        /// <summary>
        /// Unlike the other commands here, the flag is written before the mode enum. Code that
        /// assumes mode-first for every command would misread this body.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
            try
            {
                this.m_panorama.Write(bw);
                SerializableObject.WriteEnum<TransferMode>(this.m_mode, bw);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the BoolValue first, then the mode, matching Write. If the mode read fails, the
        /// new flag stays in place and Kind is Faulted before the rethrow.
        /// </summary>
        public override void Read(System.IO.BinaryReader br, System.Int32 version)
        {
            try
            {
                TypeCodes.ReadInstance<BoolValue>(br, out this.m_panorama);
                this.m_mode = (TransferMode)SerializableObject.ReadEnum<TransferMode>(br);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
