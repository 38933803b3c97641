/*
 * Carries a single PowerState value on port 112 at level 1 under the label "PowerStateReached".
 * Write encodes the state with WriteEnum and Read decodes it with ReadEnum, so both sides must
 * agree on the enum's encoding.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Element]
    internal class PowerStateReached : ValueKindTwo<PowerStateReached>
    {
        private PowerState state;
        public const byte PowerStateReachedCode = 112;
        public PowerStateReached()
        {
            // A new event reports None until a state is set or read.
            this.state = PowerState.None;
        }
        public PowerStateReached(PowerState state)
        {
            this.state = state;
        }
        public PowerState State
        {
            get
            {
                return this.state;
            }
            set
            {
                this.state = value;
            }
        }
        public override byte Port
        {
            get
            {
                return PowerStateReachedCode;
            }
        }
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }
        public override string Label
        {
            get
            {
                return "PowerStateReached";
            }
        }
        public override byte Level
        {
            get
            {
                return 1;
            }
        }
        public override void Write(BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<PowerState>(this.state, writer);
            }
            catch (Exception)
            {
                // This rethrow leaves Kind untouched, so only a failed read records a Faulted
                // state.
                throw;
            }
        }
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // ReadEnum's result is cast back to PowerState. Kind becomes Loaded only after the
                // value is stored, and any exception marks it Faulted and is rethrown.
                this.state = (PowerState)SerializableObject.ReadEnum<PowerState>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
