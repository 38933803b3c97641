/*
 * Carries one DoubleValue for command 72, level 14 and descriptor 0. Write emits it and Read
 * parses it back, with Kind set to Loaded on success and Faulted before a failure is rethrown. The
 * data-carrying class here derives from ValueRecord, while the bodyless
 * SetTrunnionAxisErrorRequest with the same command derives from ReadableValue.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class SetTrunnionAxisErrorMessage : ValueRecord<SetTrunnionAxisErrorMessage>
    {
        private DoubleValue payload;

        public const byte CommandId = 72;

        /// <summary>
        /// Starts with an empty DoubleValue, so a new message writes that default until Payload is
        /// assigned.
        /// </summary>
        public SetTrunnionAxisErrorMessage()
        {
            payload = new DoubleValue();
        }

        public SetTrunnionAxisErrorMessage(DoubleValue payload)
        {
            this.payload = payload;
        }

        public DoubleValue Payload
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

        public override string Label => "SetTrunnionAxisError";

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
                // ReadInstance assigns the field through out, so a successful read replaces the
                // earlier payload.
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
