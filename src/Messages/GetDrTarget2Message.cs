/*
 * Carries one ModeState for command 65, level 14 and descriptor 0. Write emits it and Read parses
 * it back. Kind becomes Loaded after a successful read and Faulted before a read failure is
 * rethrown. GetDrTarget2Request shares the command and label but has no body.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class GetDrTarget2Message : ReadableValue<GetDrTarget2Message>
    {
        private ModeState payload;

        public const byte CommandId = 65;

        /// <summary>
        /// Starts with a fresh ModeState, so a new message writes that default until Payload is
        /// assigned.
        /// </summary>
        public GetDrTarget2Message()
        {
            payload = new ModeState();
        }

        public GetDrTarget2Message(ModeState payload)
        {
            this.payload = payload;
        }

        public ModeState Payload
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

        public override string Label => "GetDrTarget2";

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
