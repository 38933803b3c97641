/*
 * Holds a fixed block of fourteen values, thirteen UInt32Value fields and one SingleValue, and
 * serializes them to and from a binary stream in declaration order. It reports port 1 through the
 * Id constant and level 19. Three of its properties, Kind, IsValid and Address, are declared with
 * new and hide inherited members of the same names, so inside this class Kind means the
 * UInt32Value field rather than the packet state. Read therefore records Loaded or Faulted through
 * base.Kind.
 */
using System;
namespace Messages
{
    [Element]
    internal class RuntimeDataEventMessage: ValueKindTwo<RuntimeDataEventMessage>
    {
        private UInt32Value header;
        private UInt32Value time;
        private UInt32Value position;
        private UInt32Value status;
        private UInt32Value extra;
        private UInt32Value counters;
        private UInt32Value flags;
        private UInt32Value rate;
        private UInt32Value signal;
        private UInt32Value kind;
        private UInt32Value isValid;
        private SingleValue recordFlags;
        private UInt32Value address;
        private UInt32Value tail;

        public const byte Id = 1;

        /// <summary>
        /// Each field starts as a new instance, so a default-constructed message can be written at
        /// once without null fields.
        /// </summary>
        public RuntimeDataEventMessage()
        {
            this.header = new UInt32Value();
            this.time = new UInt32Value();
            this.position = new UInt32Value();
            this.status = new UInt32Value();
            this.extra = new UInt32Value();
            this.counters = new UInt32Value();
            this.flags = new UInt32Value();
            this.rate = new UInt32Value();
            this.signal = new UInt32Value();
            this.kind = new UInt32Value();
            this.isValid = new UInt32Value();
            this.recordFlags = new SingleValue();
            this.address = new UInt32Value();
            this.tail = new UInt32Value();
        }

        /// <summary>
        /// Stores the fourteen references as given, with no null checks; the parameter order
        /// matches the order Write and Read use on the wire.
        /// </summary>
        public RuntimeDataEventMessage(
          UInt32Value header,
          UInt32Value time,
          UInt32Value position,
          UInt32Value status,
          UInt32Value extra,
          UInt32Value counters,
          UInt32Value flags,
          UInt32Value rate,
          UInt32Value signal,
          UInt32Value kind,
          UInt32Value isValid,
          SingleValue recordFlags,
          UInt32Value address,
          UInt32Value tail)
        {
            this.header = header;
            this.time = time;
            this.position = position;
            this.status = status;
            this.extra = extra;
            this.counters = counters;
            this.flags = flags;
            this.rate = rate;
            this.signal = signal;
            this.kind = kind;
            this.isValid = isValid;
            this.recordFlags = recordFlags;
            this.address = address;
            this.tail = tail;
        }

        public UInt32Value Header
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

        public UInt32Value Time
        {
            get
            {
                return this.time;
            }
            set
            {
                this.time = value;
            }
        }

        public UInt32Value Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public UInt32Value Status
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

        public UInt32Value Counters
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

        public UInt32Value Flags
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

        public UInt32Value Rate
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

        public UInt32Value Signal
        {
            get
            {
                return this.signal;
            }
            set
            {
                this.signal = value;
            }
        }

        /// <summary>
        /// The new modifier hides the inherited Kind: code holding this object as
        /// RuntimeDataEventMessage reaches this UInt32Value, while code holding it through a base
        /// type reaches the inherited member.
        /// </summary>
        public new UInt32Value Kind
        {
            get
            {
                return this.kind;
            }
            set
            {
                this.kind = value;
            }
        }

        /// <summary>
        /// Hides an inherited member as Kind does; which one a caller gets depends on the static
        /// type of its reference.
        /// </summary>
        public new UInt32Value IsValid
        {
            get
            {
                return this.isValid;
            }
            set
            {
                this.isValid = value;
            }
        }

        /// <summary>
        /// The only SingleValue in the layout; it is written and read twelfth, between isValid and
        /// address.
        /// </summary>
        public SingleValue RecordFlags
        {
            get
            {
                return this.recordFlags;
            }
            set
            {
                this.recordFlags = value;
            }
        }

        /// <summary>
        /// Also hidden with new, so the inherited Address is reachable only through a base-typed
        /// reference or base.
        /// </summary>
        public new UInt32Value Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        public UInt32Value Tail
        {
            get
            {
                return this.tail;
            }
            set
            {
                this.tail = value;
            }
        }

        /// <summary>
        /// Port is the Id constant 1, the same port number DataOutputMessage reports.
        /// </summary>
        public override byte Port
        {
            get
            {
                return Id;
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

        public override string Label
        {
            get
            {
                return "RuntimeDataEvent";
            }
        }

        public override byte Level
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Writes all fourteen fields in declaration order, with the SingleValue recordFlags
        /// twelfth. Read mirrors this order exactly; moving a line in one method but not the other
        /// pairs each later value with the wrong field.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.time.Write(writer);
                this.position.Write(writer);
                this.status.Write(writer);
                this.extra.Write(writer);
                this.counters.Write(writer);
                this.flags.Write(writer);
                this.rate.Write(writer);
                this.signal.Write(writer);
                this.kind.Write(writer);
                this.isValid.Write(writer);
                this.recordFlags.Write(writer);
                this.address.Write(writer);
                this.tail.Write(writer);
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
                // Reads run in the same order Write used; each ReadInstance call assigns its field
                // through the out parameter.
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.header);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.time);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.position);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.status);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.extra);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.counters);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.flags);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.rate);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.signal);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.kind);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.isValid);
                // The twelfth value is read as SingleValue, matching the declared type of
                // recordFlags.
                TypeCodes.ReadInstance<SingleValue>(reader, out this.recordFlags);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.address);
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.tail);
                // base.Kind is needed here because this.Kind resolves to the hiding UInt32Value
                // property above, not the packet state.
                base.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Set through base for the same reason; fields read before the failure may hold
                // new values, and Faulted marks the message as not fully loaded before the
                // rethrow.
                base.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
