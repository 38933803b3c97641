/*
 * Carries one ModeState for command 64, level 14 and descriptor 5. Write emits it and Read parses
 * it back, with Kind set to Loaded on success and Faulted before a failure is rethrown. The
 * data-carrying class here derives from ValueRecord, while the bodyless SetActiveTargetDr2Request
 * with the same command derives from ReadableValue.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class SetActiveTargetDr2Message : ValueRecord<SetActiveTargetDr2Message>
    {
        private ModeState payload;

        public const byte CommandId = 64;

        /// <summary>
        /// Starts with a fresh ModeState, so a new message writes that default until Payload is
        /// assigned.
        /// </summary>
        public SetActiveTargetDr2Message()
        {
            payload = new ModeState();
        }

        public SetActiveTargetDr2Message(ModeState payload)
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

        public override string Label => "SetActiveTargetDr2";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)5;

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
                // ReadInstance assigns the field through out, replacing the payload on a
                // successful read.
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
