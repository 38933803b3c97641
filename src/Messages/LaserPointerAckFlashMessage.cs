/*
 * Carries one ByteValue for command 66, level 14 and descriptor 1. Write emits it and Read parses
 * it back, with Kind set to Loaded on success and Faulted before a failure is rethrown. Here the
 * data-carrying class derives from ValueRecord, while the bodyless LaserPointerAckFlashRequest
 * derives from ReadableValue, the reverse of the Get command pairs.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class LaserPointerAckFlashMessage : ValueRecord<LaserPointerAckFlashMessage>
    {
        private ByteValue payload;

        public const byte CommandId = 66;

        /// <summary>
        /// Defaults the payload to a ByteValue built from 1 rather than an empty one, so a new
        /// message writes that value unless Payload is replaced.
        /// </summary>
        public LaserPointerAckFlashMessage()
        {
            payload = new ByteValue(1);
        }

        public LaserPointerAckFlashMessage(ByteValue payload)
        {
            this.payload = payload;
        }

        public ByteValue Payload
        {
            get
            {
                return payload;
            }
            set
            {
                payload = value;
            }
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => CommandId;

        public override string Label => "LaserPointerAckFlash";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)1;

        public override void Write(BinaryWriter writer)
        {
            try
            {
                payload.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out payload);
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
