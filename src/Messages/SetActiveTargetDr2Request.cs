/*
 * Represents command 64 with descriptor 5 and no body: Write emits nothing, and Read consumes
 * nothing but sets Kind to Loaded. The ModeState for this command travels in
 * SetActiveTargetDr2Message, which has the same command, label, level and descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class SetActiveTargetDr2Request : ReadableValue<SetActiveTargetDr2Request>
    {
        public const byte CommandId = 64;

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "SetActiveTargetDr2";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)5;

        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
