/*
 * Defines the opcode 10 pair that starts the positioning engine; neither the command nor the reply
 * has a body. Each class returns the opcode as Port and 20 as Descriptor, so the two classes agree
 * on every reported value. Read only records Loaded, or Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: This command is used to start the Positioning Engine.</para>
    /// </summary>
    [Sequence]
    internal class StartPositioningEngineCommand : ValueRecord<StartPositioningEngineCommand>
    {
        public const byte OpCode = 10;

        public StartPositioningEngineCommand()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "StartPositioningEngine"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        /// <summary>
        /// Returns 20, the same value as the reply's Descriptor.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)20; }
        }

        /// <summary>
        /// The request has no payload, so nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // With no fields to read, Read only records the loaded state; the stream and size
                // are left untouched.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

    }

    [Mapping]
    internal class StartPositioningEngineReply : ReadableValue<StartPositioningEngineReply>
    {
        public const byte OpCode = 10;

        public StartPositioningEngineReply()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "StartPositioningEngine"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        /// <summary>
        /// Returns the same 20 as the command's Descriptor.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)20; }
        }

        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // The reply is empty too, so Read leaves the stream untouched.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

}
