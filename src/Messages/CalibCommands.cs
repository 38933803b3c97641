/*
 * Defines six command and reply message pairs, grouped by Label into set, get and calculate
 * operations for two calibrations, plus seven single-record parameter types. Each command and its
 * reply share one opcode, 10 through 15, returned by Port, and all twelve message classes report
 * Level 22, Descriptor 0 and IsDefault false. Write emits the payload fields in declaration order,
 * and Read must take them back in that same order through TypeCodes.ReadInstance, setting Kind to
 * Loaded only after every field is read and to Faulted before any failure is rethrown. Messages
 * with no payload write nothing and read nothing. The parameter records each pair a WireId with a
 * PayloadSize and Version 22, and compare by value through Equals and the == and != operators.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Command with opcode 10 whose payload is two DoubleValue fields. It writes them first then
    /// second, and its matching reply class carries no payload at all.
    /// </summary>
    [Sequence]
    internal class SetUserAutoFocusCalibrationCommand : ValueRecord<SetUserAutoFocusCalibrationCommand>
    {
        /// <summary>
        /// Payload fields, serialized in the order they are declared; Read overwrites both through
        /// out parameters.
        /// </summary>
        private DoubleValue firstValue;
        private DoubleValue secondValue;

        /// <summary>
        /// Shared with SetUserAutoFocusCalibrationReply, which also declares 10, so changing one
        /// without the other gives the two classes different Port values.
        /// </summary>
        public const byte OpcodeValue = 10;

        /// <summary>
        /// Starts both fields as fresh DoubleValue instances so that Write has non-null fields to
        /// call even when no values were supplied.
        /// </summary>
        public SetUserAutoFocusCalibrationCommand()
        {
            this.firstValue = new DoubleValue();
            this.secondValue = new DoubleValue();
        }

        /// <summary>
        /// Stores the arguments as given, internalValue as FirstValue and externalValue as
        /// SecondValue; neither is checked, so both must be non-null before Write, which calls
        /// Write on each field.
        /// </summary>
        public SetUserAutoFocusCalibrationCommand(DoubleValue internalValue, DoubleValue externalValue)
        {
            this.FirstValue = internalValue;
            this.SecondValue = externalValue;
        }

        /// <summary>
        /// Always false, whatever the payload holds, so an instance never counts as default, even
        /// when both values are still the freshly constructed ones.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Port returns OpcodeValue. The matching reply class uses the same number, which is how
        /// the pair lines up.
        /// </summary>
        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "SetUserAutoFocusCalibration";
            }
        }

        /// <summary>
        /// Every message class here reports the same Level of 22.
        /// </summary>
        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// The literal 0 goes through an explicit conversion to UInt16Value; all twelve message
        /// classes return this same descriptor.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public DoubleValue FirstValue { get { return this.firstValue; } set { this.firstValue = value; } }

        public DoubleValue SecondValue { get { return this.secondValue; } set { this.secondValue = value; } }

        /// <summary>
        /// Writes FirstValue then SecondValue; a reader must take them in this same order. The
        /// catch rethrows with a bare throw, so the original exception and stack trace reach the
        /// caller and Kind is left unchanged.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.firstValue.Write(writer);
                this.secondValue.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads two DoubleValue instances in the order Write produced them. The packetSize
        /// argument plays no part in how many bytes are read; each ReadInstance call takes what one
        /// DoubleValue needs.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // If this first read succeeds and the second throws, firstValue is already
                // replaced when Kind becomes Faulted, so a faulted instance can hold a mix of new
                // and old values.
                TypeCodes.ReadInstance(reader, out this.firstValue);
                TypeCodes.ReadInstance(reader, out this.secondValue);
                // Set only after both fields are read, so Loaded means the whole payload was taken
                // from the reader.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Marks the instance before rethrowing so callers that catch the exception can
                // still see that this read failed.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to opcode 10 with an empty payload: Write emits nothing and Read takes nothing from
    /// the reader.
    /// </summary>
    [Mapping]
    internal class SetUserAutoFocusCalibrationReply : ReadableValue<SetUserAutoFocusCalibrationReply>
    {

        public const byte OpcodeValue = 10;

        public SetUserAutoFocusCalibrationReply()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "SetUserAutoFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Writes no bytes, so the serialized payload of this reply is empty.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// With no fields to read, the reader is not advanced and the instance is simply marked
        /// Loaded; the Faulted branch mirrors the other classes.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with opcode 11 that carries no payload; its reply, GetUserAutoFocusCalibrationReply,
    /// is the one holding two DoubleValue fields.
    /// </summary>
    [Sequence]
    internal class GetUserAutoFocusCalibrationCommand : ValueRecord<GetUserAutoFocusCalibrationCommand>
    {

        public const byte OpcodeValue = 11;

        public GetUserAutoFocusCalibrationCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetUserAutoFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// No fields, so nothing is written and the payload is empty.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Takes nothing from the reader and only marks the instance Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to opcode 11 carrying two DoubleValue fields, laid out exactly as
    /// SetUserAutoFocusCalibrationCommand lays out its payload: first, then second.
    /// </summary>
    [Mapping]
    internal class GetUserAutoFocusCalibrationReply : ReadableValue<GetUserAutoFocusCalibrationReply>
    {
        /// <summary>
        /// Written and read in declaration order; Read replaces both through out parameters.
        /// </summary>
        private DoubleValue firstValue;
        private DoubleValue secondValue;

        public const byte OpcodeValue = 11;

        /// <summary>
        /// Fresh DoubleValue instances give Write non-null fields before any values are set or
        /// read.
        /// </summary>
        public GetUserAutoFocusCalibrationReply()
        {
            this.firstValue = new DoubleValue();
            this.secondValue = new DoubleValue();
        }

        /// <summary>
        /// Maps internalValue to FirstValue and externalValue to SecondValue without null checks;
        /// both must be non-null before Write is called.
        /// </summary>
        public GetUserAutoFocusCalibrationReply(DoubleValue internalValue, DoubleValue externalValue)
        {
            this.FirstValue = internalValue;
            this.SecondValue = externalValue;
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetUserAutoFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public DoubleValue FirstValue { get { return this.firstValue; } set { this.firstValue = value; } }

        public DoubleValue SecondValue { get { return this.secondValue; } set { this.secondValue = value; } }

        /// <summary>
        /// Writes FirstValue then SecondValue; the bare throw rethrows the original exception
        /// without touching Kind.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.firstValue.Write(writer);
                this.secondValue.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads first then second, matching Write. A failure on the second read leaves firstValue
        /// already replaced, with Kind set to Faulted.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.firstValue);
                TypeCodes.ReadInstance(reader, out this.secondValue);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with opcode 12 and no payload; the result comes back in
    /// CalculateUserAutoFocusCalibrationReply as a single DoubleValue.
    /// </summary>
    [Sequence]
    internal class CalculateUserAutoFocusCalibrationCommand : ValueRecord<CalculateUserAutoFocusCalibrationCommand>
    {

        public const byte OpcodeValue = 12;

        public CalculateUserAutoFocusCalibrationCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "CalculateUserAutoFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Nothing to write: the payload of this command is empty.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// The reader is left where it is; the instance is only marked Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to opcode 12 holding one DoubleValue, exposed as Value4.
    /// </summary>
    [Mapping]
    internal class CalculateUserAutoFocusCalibrationReply : ReadableValue<CalculateUserAutoFocusCalibrationReply>
    {
        /// <summary>
        /// The only payload field, so the payload is exactly one serialized DoubleValue.
        /// </summary>
        private DoubleValue value4;

        public const byte OpcodeValue = 12;

        /// <summary>
        /// A fresh DoubleValue keeps Write from calling through a null field on a
        /// default-constructed reply.
        /// </summary>
        public CalculateUserAutoFocusCalibrationReply() => this.value4 = new DoubleValue();

        /// <summary>
        /// Stores externalValue through the Value4 property without a null check; it must be
        /// non-null before Write.
        /// </summary>
        public CalculateUserAutoFocusCalibrationReply(DoubleValue externalValue) => this.Value4 = externalValue;

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "CalculateUserAutoFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public DoubleValue Value4 { get { return this.value4; } set { this.value4 = value; } }

        /// <summary>
        /// Writes the single value; the bare throw passes failures on unchanged and leaves Kind
        /// alone.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.value4.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one DoubleValue, replacing value4, then marks Loaded; on failure Kind becomes
        /// Faulted and the exception is rethrown.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.value4);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with opcode 13; same two-DoubleValue payload and field order as the opcode 10
    /// command, differing only in opcode and Label.
    /// </summary>
    [Sequence]
    internal class SetUserLaserFocusCalibrationCommand : ValueRecord<SetUserLaserFocusCalibrationCommand>
    {
        private DoubleValue firstValue;
        private DoubleValue secondValue;

        /// <summary>
        /// Must equal SetUserLaserFocusCalibrationReply.OpcodeValue, which is also 13, for the two
        /// classes to report the same Port.
        /// </summary>
        public const byte OpcodeValue = 13;

        /// <summary>
        /// Both fields start as new DoubleValue instances so a default-constructed command can be
        /// written.
        /// </summary>
        public SetUserLaserFocusCalibrationCommand()
        {
            this.firstValue = new DoubleValue();
            this.secondValue = new DoubleValue();
        }

        /// <summary>
        /// internalValue becomes FirstValue and externalValue becomes SecondValue; null arguments
        /// are stored as they are and must be replaced before Write.
        /// </summary>
        public SetUserLaserFocusCalibrationCommand(DoubleValue internalValue, DoubleValue externalValue)
        {
            this.FirstValue = internalValue;
            this.SecondValue = externalValue;
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "SetUserLaserFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public DoubleValue FirstValue { get { return this.firstValue; } set { this.firstValue = value; } }

        public DoubleValue SecondValue { get { return this.secondValue; } set { this.secondValue = value; } }

        /// <summary>
        /// Order is first then second, the order Read expects.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.firstValue.Write(writer);
                this.secondValue.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads in Write order, sets Loaded only after both succeed, and on any exception sets
        /// Faulted and rethrows; a failure on the second read leaves the first field already
        /// replaced.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.firstValue);
                TypeCodes.ReadInstance(reader, out this.secondValue);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to opcode 13 with an empty payload, built like the opcode 10 reply.
    /// </summary>
    [Mapping]
    internal class SetUserLaserFocusCalibrationReply : ReadableValue<SetUserLaserFocusCalibrationReply>
    {

        public const byte OpcodeValue = 13;

        public SetUserLaserFocusCalibrationReply()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "SetUserLaserFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Writes no bytes.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing and marks the instance Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with opcode 14 carrying no payload; the two values come back in
    /// GetUserLaserFocusCalibrationReply.
    /// </summary>
    [Sequence]
    internal class GetUserLaserFocusCalibrationCommand : ValueRecord<GetUserLaserFocusCalibrationCommand>
    {

        public const byte OpcodeValue = 14;

        public GetUserLaserFocusCalibrationCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetUserLaserFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Empty payload: nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Leaves the reader untouched and marks Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to opcode 14 with two DoubleValue fields written first then second, the same layout as
    /// the opcode 13 command.
    /// </summary>
    [Mapping]
    internal class GetUserLaserFocusCalibrationReply : ReadableValue<GetUserLaserFocusCalibrationReply>
    {
        private DoubleValue firstValue;
        private DoubleValue secondValue;

        public const byte OpcodeValue = 14;

        /// <summary>
        /// Fresh instances give Write non-null fields on a default-constructed reply.
        /// </summary>
        public GetUserLaserFocusCalibrationReply()
        {
            this.firstValue = new DoubleValue();
            this.secondValue = new DoubleValue();
        }

        /// <summary>
        /// internalValue maps to FirstValue and externalValue to SecondValue; no null checks are
        /// made.
        /// </summary>
        public GetUserLaserFocusCalibrationReply(DoubleValue internalValue, DoubleValue externalValue)
        {
            this.FirstValue = internalValue;
            this.SecondValue = externalValue;
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "GetUserLaserFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public DoubleValue FirstValue { get { return this.firstValue; } set { this.firstValue = value; } }

        public DoubleValue SecondValue { get { return this.secondValue; } set { this.secondValue = value; } }

        /// <summary>
        /// Writes both fields in declaration order; exceptions are rethrown unchanged.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.firstValue.Write(writer);
                this.secondValue.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Mirrors Write order; Loaded only after both reads, Faulted before rethrowing, with the
        /// first field possibly already replaced if the second read fails.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.firstValue);
                TypeCodes.ReadInstance(reader, out this.secondValue);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Command with opcode 15 and no payload; its reply CalculateUserLaserFocusCalibrationReply
    /// carries one DoubleValue.
    /// </summary>
    [Sequence]
    internal class CalculateUserLaserFocusCalibrationCommand : ValueRecord<CalculateUserLaserFocusCalibrationCommand>
    {

        public const byte OpcodeValue = 15;

        public CalculateUserLaserFocusCalibrationCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "CalculateUserLaserFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Nothing to write.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing; marks Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Reply to opcode 15 holding one DoubleValue exposed as Value5, built like the opcode 12
    /// reply.
    /// </summary>
    [Mapping]
    internal class CalculateUserLaserFocusCalibrationReply : ReadableValue<CalculateUserLaserFocusCalibrationReply>
    {
        /// <summary>
        /// Sole payload field; the serialized payload is one DoubleValue.
        /// </summary>
        private DoubleValue value5;

        public const byte OpcodeValue = 15;

        /// <summary>
        /// Initialized so Write has a non-null field on a default-constructed reply.
        /// </summary>
        public CalculateUserLaserFocusCalibrationReply() => this.value5 = new DoubleValue();

        /// <summary>
        /// Assigns externalValue through Value5 as given, so it must be non-null before Write.
        /// </summary>
        public CalculateUserLaserFocusCalibrationReply(DoubleValue externalValue) => this.Value5 = externalValue;

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return OpcodeValue;
            }
        }

        public override string Label
        {
            get
            {
                return "CalculateUserLaserFocusCalibration";
            }
        }

        public override byte Level
        {
            get
            {
                return 22;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public DoubleValue Value5 { get { return this.value5; } set { this.value5 = value; } }

        /// <summary>
        /// Writes the single value; failures pass through unchanged.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.value5.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces value5 from the reader, then marks Loaded; on failure marks Faulted and
        /// rethrows.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.value5);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5633 wrapping one Int16Value that starts at 0. Equality compares only
    /// that value, and Write and Read carry only that value.
    /// </summary>
    [Root]
    internal class ShortValueParameter : BinaryRecord
    {
        private Int16Value value;

        /// <summary>
        /// Returned by WireId; each parameter class in this document has its own distinct code,
        /// from 5633 to 5642.
        /// </summary>
        public const ushort CodeValue = 5633;

        /// <summary>
        /// Defaults to an Int16Value of 0 so Write and Equals have a non-null value.
        /// </summary>
        public ShortValueParameter() => this.value = new Int16Value(0);

        /// <summary>
        /// Stores the argument through Value without a null check; a null value would make Write
        /// and Equals throw when they call through it.
        /// </summary>
        public ShortValueParameter(Int16Value focusMotorPosition) => this.Value = focusMotorPosition;

        public Int16Value Value { get { return this.value; } set { this.value = value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        /// <summary>
        /// Fixed per class rather than computed from the value held.
        /// </summary>
        public override ushort PayloadSize
        {
            get
            {
                return 8;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, so equal instances always share a hash code as Equals
        /// requires, and all instances land in the same bucket of any hash-based collection.
        /// </summary>
        public override int GetHashCode() => 0;

        /// <summary>
        /// Equal when obj is exactly this type and the wrapped values are equal; null gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                // Compares exact runtime types, so an instance of a derived type is not compared
                // field by field and falls to base.Equals instead.
                if (obj.GetType() == typeof(ShortValueParameter))
                {
                    ShortValueParameter another = (ShortValueParameter)obj;
                    return this.value.Equals(another.value);
                }
                else
                {
                    // Any other type is handed to BinaryRecord's own Equals.
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Casting to object before the null test compares references, keeping the test from
        /// calling this operator again and recursing. Two nulls are equal; a null left side with a
        /// non-null right side is not.
        /// </summary>
        public static bool operator ==(ShortValueParameter lhs, ShortValueParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                // With a non-null left side, Equals decides, and it returns false when rhs is
                // null.
                result = lhs.Equals(rhs);
            }
            return result;
        }

        /// <summary>
        /// Defined as the exact negation of ==, so the two operators can never disagree.
        /// </summary>
        public static bool operator !=(ShortValueParameter lhs, ShortValueParameter rhs) => !(lhs == rhs);

        /// <summary>
        /// Writes only the wrapped value; WireId, PayloadSize and Version are not written here.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.value.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces value from the reader, marks Loaded, and on failure marks Faulted before
        /// rethrowing.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.value);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5634 wrapping one UInt16Value; same equality, write and read pattern as
    /// ShortValueParameter.
    /// </summary>
    [Root]
    internal class UShortValueParameter : BinaryRecord
    {
        private UInt16Value value;

        public const ushort CodeValue = 5634;

        /// <summary>
        /// The default value is 170, not zero.
        /// </summary>
        public UShortValueParameter() => this.value = new UInt16Value(170);

        /// <summary>
        /// Stores the argument as given through Value; it must be non-null before Write or Equals.
        /// </summary>
        public UShortValueParameter(UInt16Value value) => this.Value = value;

        public UInt16Value Value { get { return this.value; } set { this.value = value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 1;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Constant 0 for every instance, consistent with Equals.
        /// </summary>
        public override int GetHashCode() => 0;

        /// <summary>
        /// Value equality only for exactly this type; null gives false, other types go to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(UShortValueParameter))
                {
                    UShortValueParameter another = (UShortValueParameter)obj;
                    return this.value.Equals(another.value);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reference checks through object avoid recursing into this operator; null equals only
        /// null.
        /// </summary>
        public static bool operator ==(UShortValueParameter lhs, UShortValueParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                result = lhs.Equals(rhs);
            }
            return result;
        }

        public static bool operator !=(UShortValueParameter lhs, UShortValueParameter rhs) => !(lhs == rhs);

        /// <summary>
        /// Serializes only the wrapped UInt16Value.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.value.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one UInt16Value into value, then marks Loaded; failures set Faulted and are
        /// rethrown.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.value);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5636 holding an ItemList of SectorMessage items; equality and
    /// serialization both go through the list itself.
    /// </summary>
    [Root]
    internal class ArrayParameter : BinaryRecord
    {
        /// <summary>
        /// The list is serialized and compared as a whole by its own Write and IsEqualTo.
        /// </summary>
        private ItemList<SectorMessage> elements;

        public const ushort CodeValue = 5636;

        /// <summary>
        /// Starts with a new empty list so Write and Equals work before any elements are set.
        /// </summary>
        public ArrayParameter() => this.elements = new ItemList<SectorMessage>();

        /// <summary>
        /// Unlike the other records, this assigns the field directly; the list passed in is stored
        /// as given, and a null list would make Write and Equals throw.
        /// </summary>
        public ArrayParameter(ItemList<SectorMessage> elements) => this.elements = elements;

        /// <summary>
        /// Getting and setting both go through explicit conversions between ItemList of
        /// SectorMessage and an array of SectorMessage, defined on ItemList.
        /// </summary>
        public SectorMessage[] Elements { get { return (SectorMessage[])this.elements; } set { this.elements = (ItemList<SectorMessage>)value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 1;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, so it stays consistent with the list-based Equals.
        /// </summary>
        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(ArrayParameter))
                {
                    ArrayParameter another = (ArrayParameter)obj;
                    // Element comparison is left to ItemList.IsEqualTo rather than reference
                    // equality of the two lists.
                    return this.elements.IsEqualTo(another.elements);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null on the left equals only null on the right; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(ArrayParameter lhs, ArrayParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                result = lhs.Equals(rhs);
            }
            return result;
        }

        public static bool operator !=(ArrayParameter lhs, ArrayParameter rhs) => !(lhs == rhs);

        /// <summary>
        /// Delegates the whole layout, element count included if any, to the list's Write.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.elements.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // Replaces the list with the one ReadInstance produces, then marks Loaded.
                TypeCodes.ReadInstance(reader, out this.elements);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5638 wrapping an Int16Value that starts at 0; same shape as
    /// ShortValueParameter apart from its WireId and PayloadSize.
    /// </summary>
    [Root]
    internal class SmallShortParameter : BinaryRecord
    {
        private Int16Value value;

        public const ushort CodeValue = 5638;

        /// <summary>
        /// Zero default keeps value non-null for Write and Equals.
        /// </summary>
        public SmallShortParameter() => this.value = new Int16Value(0);

        /// <summary>
        /// Stored as given; must be non-null before Write or Equals.
        /// </summary>
        public SmallShortParameter(Int16Value value) => this.Value = value;

        public Int16Value Value { get { return this.value; } set { this.value = value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 2;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Constant 0 for every instance.
        /// </summary>
        public override int GetHashCode() => 0;

        /// <summary>
        /// Compares the wrapped values only when obj is exactly this type; a ShortValueParameter
        /// holding the same number is not equal to this type, since its runtime type differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(SmallShortParameter))
                {
                    SmallShortParameter another = (SmallShortParameter)obj;
                    return this.value.Equals(another.value);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Object casts keep the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(SmallShortParameter lhs, SmallShortParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                result = lhs.Equals(rhs);
            }
            return result;
        }

        public static bool operator !=(SmallShortParameter lhs, SmallShortParameter rhs) => !(lhs == rhs);

        /// <summary>
        /// Writes only the Int16Value.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.value.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one Int16Value, marks Loaded, or marks Faulted and rethrows.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.value);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5639 holding two DoubleValue fields, both 0.0 by default; equality needs
    /// both to match, and serialization writes first then second.
    /// </summary>
    [Root]
    internal class PairParameter : BinaryRecord
    {
        /// <summary>
        /// Written, read and compared in this declaration order.
        /// </summary>
        private DoubleValue first;
        private DoubleValue second;

        public const ushort CodeValue = 5639;

        public PairParameter()
        {
            // Both start at 0.0 so a default instance can be written and compared.
            this.first = new DoubleValue(0.0);
            this.second = new DoubleValue(0.0);
        }

        /// <summary>
        /// internalValue becomes First and externalValue becomes Second; neither is null-checked.
        /// </summary>
        public PairParameter(DoubleValue internalValue, DoubleValue externalValue)
        {
            this.First = internalValue;
            this.Second = externalValue;
        }

        public DoubleValue First { get { return this.first; } set { this.first = value; } }

        public DoubleValue Second { get { return this.second; } set { this.second = value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 8;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, which keeps equal pairs hashing alike.
        /// </summary>
        public override int GetHashCode() => 0;

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(PairParameter))
                {
                    PairParameter another = (PairParameter)obj;
                    // The && stops after the first comparison when it fails, so second is compared
                    // only when the first values match.
                    return this.first.Equals(another.first) && this.second.Equals(another.second);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null equals only null; a non-null left side defers to Equals.
        /// </summary>
        public static bool operator ==(PairParameter lhs, PairParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                result = lhs.Equals(rhs);
            }
            return result;
        }

        public static bool operator !=(PairParameter lhs, PairParameter rhs) => !(lhs == rhs);

        /// <summary>
        /// Order is first then second; Read depends on it.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.first.Write(writer);
                this.second.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads first then second to match Write. If the second read fails, first is already
        /// replaced and Kind is set to Faulted.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.first);
                TypeCodes.ReadInstance(reader, out this.second);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5641 wrapping a SingleValue that defaults to 1.
    /// </summary>
    [Root]
    internal class SingleParameter : BinaryRecord
    {
        private SingleValue value;

        public const ushort CodeValue = 5641;

        /// <summary>
        /// Unlike the other numeric records, the default is 1 rather than 0.
        /// </summary>
        public SingleParameter() => this.value = new SingleValue(1f);

        /// <summary>
        /// The snr argument is stored through Value as given; it must be non-null before Write or
        /// Equals.
        /// </summary>
        public SingleParameter(SingleValue snr) => this.Value = snr;

        public SingleValue Value { get { return this.value; } set { this.value = value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 2;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Constant 0 for every instance.
        /// </summary>
        public override int GetHashCode() => 0;

        /// <summary>
        /// Equal only to an instance of exactly this type whose SingleValue compares equal; null
        /// gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(SingleParameter))
                {
                    SingleParameter another = (SingleParameter)obj;
                    return this.value.Equals(another.value);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Object casts avoid recursion; null equals only null.
        /// </summary>
        public static bool operator ==(SingleParameter lhs, SingleParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                result = lhs.Equals(rhs);
            }
            return result;
        }

        public static bool operator !=(SingleParameter lhs, SingleParameter rhs) => !(lhs == rhs);

        /// <summary>
        /// Serializes only the wrapped SingleValue.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.value.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads one SingleValue into value, then marks Loaded; failures mark Faulted and rethrow.
        /// </summary>
        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.value);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Record with WireId 5642 holding one Instrument enum value, defaulting to s5_sx12. It
    /// serializes through the SerializableObject enum helpers instead of a wrapped value type.
    /// </summary>
    [Root]
    internal class EnumParameter : BinaryRecord
    {
        private Instrument value;

        public const ushort CodeValue = 5642;

        /// <summary>
        /// The default member keeps a default instance writable and comparable.
        /// </summary>
        public EnumParameter() => this.value = Instrument.s5_sx12;

        public EnumParameter(Instrument type) => this.Value = type;

        public Instrument Value { get { return this.value; } set { this.value = value; } }

        public override ushort WireId
        {
            get
            {
                return CodeValue;
            }
        }

        public override ushort PayloadSize
        {
            get
            {
                return 2;
            }
        }

        public override byte Version
        {
            get
            {
                return 22;
            }
        }

        /// <summary>
        /// Constant 0 for every instance, consistent with Equals.
        /// </summary>
        public override int GetHashCode() => 0;

        /// <summary>
        /// Compares the enum values with Equals, only when obj is exactly this type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(EnumParameter))
                {
                    EnumParameter another = (EnumParameter)obj;
                    return this.value.Equals(another.value);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null on the left equals only null on the right; otherwise Equals decides.
        /// </summary>
        public static bool operator ==(EnumParameter lhs, EnumParameter rhs)
        {
            bool result;
            if ((object)lhs == null)
            {
                result = ((object)rhs == null);
            }
            else
            {
                result = lhs.Equals(rhs);
            }
            return result;
        }

        public static bool operator !=(EnumParameter lhs, EnumParameter rhs) => !(lhs == rhs);

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Encoding of the enum is left entirely to SerializableObject.WriteEnum.
                SerializableObject.WriteEnum<Instrument>(this.value, writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int packetSize)
        {
            try
            {
                // ReadEnum's result is cast back to Instrument; the value then replaces the field
                // before the instance is marked Loaded.
                this.value = (Instrument)SerializableObject.ReadEnum<Instrument>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
