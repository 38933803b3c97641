/*
 * Defines the opcode 33 command that stops the current positioning request or long-running task.
 * It carries no payload, so Write emits nothing and Read only sets Kind: Loaded on success, or
 * Faulted before any exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: Stop the current positioning request or long-running task transaction.</para>
    /// </summary>
    [Sequence]
    internal class StopPositioningCommand : ValueRecord<StopPositioningCommand>
    {
        public const byte OpCode = 33;

        public StopPositioningCommand()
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
            get { return "StopPositioning"; }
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
                // Nothing is consumed from the stream, and size is ignored.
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
