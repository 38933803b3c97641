/*
 * Describes the PrepareStateChange message on port 0x75 with descriptor 30 as a value with no
 * body: Write emits nothing, and Read consumes no bytes and only sets Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class PrepareStateChangeBase : ReadableValue<PrepareStateChangeBase>
    {
        public const byte CommandCode = 0x75;

        [DefaultValue(false)]
        public override bool IsDefault => false;
        public override byte Port => CommandCode;
        public override string Label => "PrepareStateChange";
        public override byte Level => 1;
        /// <summary>
        /// Port, label and descriptor match PrepareStateChangeCommand, which carries a state and a
        /// PowerState in its body.
        /// </summary>
        public override UInt16Value Descriptor => (UInt16Value)30;

        public PrepareStateChangeBase()
        {
        }

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int length)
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
