/*
 * Defines the request and response records for message code 1, labeled SetRuntimeDataEventRate.
 * The request carries a single UInt16Value rate that it writes and reads; the response has no
 * payload. Both report Level 0x21 and Descriptor 0, and each Read sets Kind to Loaded on success
 * or to Faulted before rethrowing a failure.
 */
namespace Messages
{
    using System;
    using System.ComponentModel;
    using System.IO;

    [Sequence]
    internal class SetRuntimeDataEventRateRequest : ValueRecord<SetRuntimeDataEventRateRequest>
    {
        private UInt16Value data;
        public const byte MessageCode = 1;

        /// <summary>
        /// A fresh UInt16Value gives Write something to serialize before any Read has run.
        /// </summary>
        public SetRuntimeDataEventRateRequest()
        {
            this.data = new UInt16Value();
        }

        public SetRuntimeDataEventRateRequest(UInt16Value rate)
        {
            this.data = rate;
        }

        public UInt16Value Payload
        {
            get
            {
                return this.data;
            }
            set
            {
                this.data = value;
            }
        }

        /// <summary>
        /// IsDefault is false for every instance of this record.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault =>  false;

        public override byte Port => MessageCode;

        public override string Label => "SetRuntimeDataEventRate";

        public override byte Level => 0x21;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The catch rethrows with a bare throw, so failures reach the caller with their
                // original stack trace.
                this.data.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // The rate is the only field read; Kind becomes Loaded only after it is read
                // successfully.
                TypeCodes.ReadInstance<UInt16Value>(reader, out this.data);
                base.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                base.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class SetRuntimeDataEventRateResponse : ReadableValue<SetRuntimeDataEventRateResponse>
    {
        public const byte MessageCode = 1;

        [DefaultValue(false)]
        public override bool IsDefault =>  false;

        public override byte Port => MessageCode;

        public override string Label => "SetRuntimeDataEventRate";

        public override byte Level => 0x21;

        public override UInt16Value Descriptor => (UInt16Value)0;

        /// <summary>
        /// The response body is empty, so nothing is written.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // With nothing to read, Read only marks the record Loaded.
                base.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                base.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
