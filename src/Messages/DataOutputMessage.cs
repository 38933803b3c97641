/*
 * Holds one data-output payload of seven fields and moves it to and from a binary stream. The
 * header is an ErrorLevel enum written through SerializableObject.WriteEnum, while the other six
 * fields are value objects that write themselves. Read rebuilds all seven through ReadEnum and
 * TypeCodes.ReadInstance in the same order Write uses. Port returns the Id constant 1, and Level
 * is fixed at 4. Read records its outcome in Kind: Loaded after all seven fields are read, or
 * Faulted if any step throws, with the exception passed on.
 */
using System;
namespace Messages
{
    [Element]
    internal class DataOutputMessage: ValueKindTwo<DataOutputMessage>
    {
        private ErrorLevel header;
        private Int32Value primaryData;
        private Int32Value secondaryData;
        private ByteValue flags;
        private SByteValue counters;
        private DataPairRecord status;
        private UInt32Value extra;

        public const byte Id = 1;

        /// <summary>
        /// Every value field starts as a fresh instance and the header as ErrorLevel.None, so Write
        /// can run on a newly built message without meeting a null field.
        /// </summary>
        public DataOutputMessage()
        {
            this.header = ErrorLevel.None;
            this.primaryData = new Int32Value();
            this.secondaryData = new Int32Value();
            this.flags = new ByteValue();
            this.counters = new SByteValue();
            this.status = new DataPairRecord();
            this.extra = new UInt32Value();
        }

        /// <summary>
        /// Stores the given references as they are, with no null checks; a null argument only
        /// surfaces later, when Write calls Write on that field.
        /// </summary>
        public DataOutputMessage(
          ErrorLevel header,
          Int32Value primaryData,
          Int32Value secondaryData,
          ByteValue flags,
          SByteValue counters,
          DataPairRecord status,
          UInt32Value extra)
        {
            this.header = header;
            this.primaryData = primaryData;
            this.secondaryData = secondaryData;
            this.flags = flags;
            this.counters = counters;
            this.status = status;
            this.extra = extra;
        }

        public ErrorLevel Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }

        public Int32Value PrimaryData
        {
            get
            {
                return this.primaryData;
            }
            set
            {
                this.primaryData = value;
            }
        }

        public Int32Value SecondaryData
        {
            get
            {
                return this.secondaryData;
            }
            set
            {
                this.secondaryData = value;
            }
        }

        public ByteValue Flags
        {
            get
            {
                return this.flags;
            }
            set
            {
                this.flags = value;
            }
        }

        public SByteValue Counters
        {
            get
            {
                return this.counters;
            }
            set
            {
                this.counters = value;
            }
        }

        public DataPairRecord Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }

        public UInt32Value Extra
        {
            get
            {
                return this.extra;
            }
            set
            {
                this.extra = value;
            }
        }

        /// <summary>
        /// Port comes from the Id constant, so changing Id also changes the port this message
        /// reports.
        /// </summary>
        public override byte Port
        {
            get
            {
                return Id;
            }
        }

        /// <summary>
        /// Always false for this message; the DefaultValue attribute declares that same false as
        /// the property's default.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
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
                return "DataOutput";
            }
        }

        public override byte Level
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// Field order here is the wire layout: header first, then primaryData, secondaryData,
        /// flags, counters, status and extra. Read consumes them in the same order, so reordering
        /// either method alone pairs every later value with the wrong field.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<ErrorLevel>(header, writer);
                this.primaryData.Write(writer);
                this.secondaryData.Write(writer);
                this.flags.Write(writer);
                this.counters.Write(writer);
                this.status.Write(writer);
                this.extra.Write(writer);
            }
            catch (Exception ex)
            {
                // Rethrows with the original stack trace; unlike Read, a write failure leaves Kind
                // untouched.
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int maxMessageSize)
        {
            try
            {
                // ReadEnum's result is cast back to ErrorLevel before it is stored.
                this.header = (ErrorLevel)SerializableObject.ReadEnum<ErrorLevel>(reader);
                TypeCodes.ReadInstance<Int32Value>(reader, out this.primaryData);
                TypeCodes.ReadInstance<Int32Value>(reader, out this.secondaryData);
                TypeCodes.ReadInstance<ByteValue>(reader, out this.flags);
                TypeCodes.ReadInstance<SByteValue>(reader, out this.counters);
                TypeCodes.ReadInstance<DataPairRecord>(reader, out this.status);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.extra);
                // Reached only when all seven reads succeed, so Loaded means every field was
                // replaced from the stream.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Fields read before the failure may already hold new values while later ones keep
                // their old ones; Faulted marks the message as not fully loaded before the
                // exception is rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
