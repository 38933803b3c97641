/*
 * Represents command 62 with no body: Write emits nothing, and Read consumes nothing but still
 * sets Kind to Loaded. The UInt32Value for this command is carried by
 * PredictiveTrackingTimeMessage, which has the same command, label, level and descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class PredictiveTrackingTimeRequest : ValueRecord<PredictiveTrackingTimeRequest>
    {
        public const byte CommandId = 62;

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "GetPredictiveTrackingTime";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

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
