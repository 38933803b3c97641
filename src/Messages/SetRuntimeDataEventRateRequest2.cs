/*
 * Carries one UInt16Value rate on port 1, level 19 and descriptor 0, sharing Id and Label with
 * SetRuntimeDataEventRateResponse2, which has no body. Write emits only the rate, and Read
 * replaces it through TypeCodes.ReadInstance, setting Kind to Loaded on success or to Faulted
 * before rethrowing.
 */
using System;
namespace Messages
{
    [Sequence]
    internal class SetRuntimeDataEventRateRequest2: ValueRecord<SetRuntimeDataEventRateRequest2>
    {
        private UInt16Value rate;

        public const byte Id = 1;

        /// <summary>
        /// Starts with a fresh UInt16Value so Write has a field to emit even before a rate is
        /// assigned.
        /// </summary>
        public SetRuntimeDataEventRateRequest2() => this.rate = new UInt16Value();

        /// <summary>
        /// Stores the given rate reference without checking it for null.
        /// </summary>
        public SetRuntimeDataEventRateRequest2(UInt16Value rate) => this.rate = rate;

        public UInt16Value Rate
        {
            get
            {
                return this.rate;
            }
            set
            {
                this.rate = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return Id;
            }
        }

        public override string Label
        {
            get
            {
                return "SetRuntimeDataEventRate";
            }
        }

        public override byte Level
        {
            get
            {
                return 19;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The rate is the entire request body.
                this.rate.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int maxMessageSize)
        {
            try
            {
                TypeCodes.ReadInstance<UInt16Value>(reader, out this.rate);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Faulted marks the rate as not loaded from this stream before the exception is
                // rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
