/*
 * Represents command 66 with descriptor 1 and no body: Write emits nothing, and Read consumes
 * nothing but sets Kind to Loaded. The ByteValue for this command travels in
 * LaserPointerAckFlashMessage, which has the same command, label, level and descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class LaserPointerAckFlashRequest : ReadableValue<LaserPointerAckFlashRequest>
    {
        public const byte CommandId = 66;

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "LaserPointerAckFlash";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)1;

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
