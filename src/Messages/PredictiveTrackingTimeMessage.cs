/*
 * Carries one UInt32Value for command 62, level 14 and descriptor 0. Write emits it and Read
 * parses it back. Kind becomes Loaded after a successful read and Faulted before a read failure is
 * rethrown. PredictiveTrackingTimeRequest has the same command and label but no body, so only this
 * class carries the number.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class PredictiveTrackingTimeMessage : ReadableValue<PredictiveTrackingTimeMessage>
    {
        private UInt32Value payload;

        public const byte CommandId = 62;

        /// <summary>
        /// Starts with an empty UInt32Value, so a new message writes that default until Payload is
        /// assigned.
        /// </summary>
        public PredictiveTrackingTimeMessage()
        {
            payload = new UInt32Value();
        }

        public PredictiveTrackingTimeMessage(UInt32Value payload)
        {
            this.payload = payload;
        }

        public UInt32Value Payload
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

        public override string Label => "GetPredictiveTrackingTime";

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
                // previous payload.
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
