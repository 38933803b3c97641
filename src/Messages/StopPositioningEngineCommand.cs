/*
 * Defines the opcode 11 pair that stops the positioning engine; unlike the start pair, both
 * classes report Descriptor 0. Neither class carries a payload: Write emits nothing, and Read sets
 * Kind to Loaded, or to Faulted before rethrowing if an exception occurs.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: This command is used to stop the Positioning Engine.</para>
    /// </summary>
    [Sequence]
    internal class StopPositioningEngineCommand : ValueRecord<StopPositioningEngineCommand>
    {
        /// <summary>
        /// Shared with the reply's OpCode so that both classes report the same Port.
        /// </summary>
        public const byte OpCode = 11;

        public StopPositioningEngineCommand()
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
            get { return "StopPositioningEngine"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        /// <summary>
        /// The stop request has no fields, so nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // Reading consumes no bytes and ignores size.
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
    internal class StopPositioningEngineReply : ReadableValue<StopPositioningEngineReply>
    {
        /// <summary>
        /// Equal to the command's OpCode; each class's Port returns its own constant, so they agree
        /// only while these two stay equal.
        /// </summary>
        public const byte OpCode = 11;

        public StopPositioningEngineReply()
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
            get { return "StopPositioningEngine"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // The reply body is empty as well, so Read only marks the instance loaded.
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
