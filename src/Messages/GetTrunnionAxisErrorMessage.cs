/*
 * Carries one DoubleValue for command 73, level 14 and descriptor 0. Write emits it and Read
 * parses it back. Kind becomes Loaded after a successful read and Faulted before a read failure is
 * rethrown. GetTrunnionAxisErrorRequest shares the command and label but carries nothing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class GetTrunnionAxisErrorMessage : ReadableValue<GetTrunnionAxisErrorMessage>
    {
        private DoubleValue payload;

        public const byte CommandId = 73;

        /// <summary>
        /// Starts with an empty DoubleValue, so a new message writes that default until Payload is
        /// assigned.
        /// </summary>
        public GetTrunnionAxisErrorMessage()
        {
            payload = new DoubleValue();
        }

        public GetTrunnionAxisErrorMessage(DoubleValue payload)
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

        public override string Label => "GetTrunnionAxisError";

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
