/*
 * Carries one AsciiStringValue for command 63, level 14 and descriptor 0. Write emits it and Read
 * parses it back. Kind becomes Loaded after a successful read and Faulted before a read failure is
 * rethrown. ResumeScanV2Request shares the command and label but has no body.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class ResumeScanV2Message : ReadableValue<ResumeScanV2Message>
    {
        private AsciiStringValue payload;

        public const byte CommandId = 63;

        /// <summary>
        /// Starts with an empty AsciiStringValue, so a new message writes that default until
        /// Payload is set.
        /// </summary>
        public ResumeScanV2Message()
        {
            payload = new AsciiStringValue();
        }

        public ResumeScanV2Message(AsciiStringValue payload)
        {
            this.payload = payload;
        }

        public AsciiStringValue Payload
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

        public override string Label => "ResumeScanV2";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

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
                // ReadInstance assigns the field through out, so a successful read replaces any
                // earlier string.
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
