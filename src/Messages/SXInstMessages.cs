/*
 * Defines the message pairs that switch acentric zoom on (opcode 4) and off (opcode 5). Each
 * request carries one TransferMode value. Write emits it with SerializableObject.WriteEnum, and
 * Read takes it back with ReadEnum from the same position. Each response has an empty body. A
 * request and its response share the same Port, Label, Level 39 and Descriptor 2. Every Read sets
 * Kind to Loaded on success, or sets it to Faulted and then rethrows the exception.
 */
using System;
using System.ComponentModel;

namespace Messages
{
    /// <summary>
    /// Request with a single TransferMode field. A new instance holds TransferMode.Idle until a
    /// mode is passed to the constructor or set through Settings.
    /// </summary>
    [Sequence]
    internal class EnableAcentricZoomRequest : ValueRecord<EnableAcentricZoomRequest>
    {
        private TransferMode mType;

        /// <summary>
        /// EnableAcentricZoomResponse uses the same value, and Port returns it, so both sides of
        /// the exchange report opcode 4.
        /// </summary>
        public const byte Opcode = 4;

        public EnableAcentricZoomRequest()
        {
            mType = TransferMode.Idle;
        }

        public EnableAcentricZoomRequest(TransferMode type)
        {
            mType = type;
        }

        public TransferMode Settings
        {
            get => mType;
            set => mType = value;
        }

        /// <summary>
        /// DefaultValue is only ComponentModel metadata and sets nothing. IsDefault itself returns
        /// false for every instance.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "EnableAcentricZoom";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)2;

        /// <summary>
        /// Emits only the enum. Read consumes it in the same position, so a new field must be added
        /// to both methods in matching order.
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
                // Kind becomes Loaded only after the enum has been read without throwing.
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // On failure Kind records Faulted, and the original exception still reaches the
                // caller.
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    /// <summary>
    /// Acknowledges opcode 4. It holds no fields, so nothing travels in either direction beyond the
    /// header values it reports.
    /// </summary>
    [Mapping]
    internal class EnableAcentricZoomResponse : ReadableValue<EnableAcentricZoomResponse>
    {
        public const byte Opcode = 4;

        public EnableAcentricZoomResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "EnableAcentricZoom";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)2;

        /// <summary>
        /// Writes nothing, so the response body is empty.
        /// </summary>
        public override void Write(System.IO.BinaryWriter bw)
        {
        }

        /// <summary>
        /// Consumes no bytes from the reader; receiving the response is enough to mark it Loaded.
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

    /// <summary>
    /// Same layout as EnableAcentricZoomRequest, with only the opcode (5) and the Label changed.
    /// </summary>
    [Sequence]
    internal class DisableAcentricZoomRequest : ValueRecord<DisableAcentricZoomRequest>
    {
        private TransferMode mType;

        public const byte Opcode = 5;

        public DisableAcentricZoomRequest()
        {
            mType = TransferMode.Idle;
        }

        public DisableAcentricZoomRequest(TransferMode type)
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

        public override string Label => "DisableAcentricZoom";

        public override byte Level => 39;

        public override UInt16Value Descriptor => (UInt16Value)2;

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
    /// Empty acknowledgement for opcode 5; Write and Read move no bytes.
    /// </summary>
    [Mapping]
    internal class DisableAcentricZoomResponse : ReadableValue<DisableAcentricZoomResponse>
    {
        public const byte Opcode = 5;

        public DisableAcentricZoomResponse()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Opcode;

        public override string Label => "DisableAcentricZoom";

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
}
