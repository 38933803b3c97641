/*
 * Carries one StateBundle for command 71, level 14 and descriptor 0. Write emits it and Read
 * parses it back. Kind becomes Loaded after a successful read and Faulted before a failure is
 * rethrown. GetPrismTarget2Request shares the command and label but carries no body.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class GetPrismTarget2Message : ReadableValue<GetPrismTarget2Message>
    {
        private StateBundle payload;

        public const byte CommandId = 71;

        /// <summary>
        /// Starts with a fresh StateBundle, so a new message writes that default until Payload is
        /// assigned.
        /// </summary>
        public GetPrismTarget2Message()
        {
            payload = new StateBundle();
        }

        public GetPrismTarget2Message(StateBundle payload)
        {
            this.payload = payload;
        }

        public StateBundle Payload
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

        public override string Label => "GetPrismTarget2";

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
                // ReadInstance assigns the field through out, so a successful read replaces
                // whatever payload was there.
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
