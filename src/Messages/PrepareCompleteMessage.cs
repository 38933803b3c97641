/*
 * Represents a PrepareComplete message on port 1 at level 252 and converts it to and from a binary
 * stream. Write emits the header enum, the page group, the options string, the state enum and the
 * record list in that order. Read consumes them in the same order, so the two methods must change
 * together. Read records its outcome in Kind: Loaded after all five fields are read, or Faulted if
 * any step throws, with the exception passed on.
 */
namespace Messages
{
    using Brimeto.Core.Supervisor;

    [Element]
    internal class PrepareCompleteMessage : ValueKindTwo<PrepareCompleteMessage>
    {
        private MessageHeader2 header;
        private PageGroup payload;
        private AsciiStringValue options;
        private StateId state;
        private ItemList<MetaRecord> items;

        public const byte Code = 1;

        /// <summary>
        /// Starts every field at an empty instance or the None enum value, so a fresh message can
        /// be written without meeting a null field.
        /// </summary>
        public PrepareCompleteMessage()
        {
            this.header = MessageHeader2.None;
            this.payload = new PageGroup();
            this.options = new AsciiStringValue();
            this.state = StateId.None;
            this.items = new ItemList<MetaRecord>();
        }

        public PrepareCompleteMessage(MessageHeader2 header, PageGroup payload, AsciiStringValue options, StateId state, ItemList<MetaRecord> items)
        {
            this.header = header;
            this.payload = payload;
            this.options = options;
            this.state = state;
            this.items = items;
        }

        public MessageHeader2 Header { get => this.header; set => this.header = value; }

        public PageGroup Payload { get => this.payload; set => this.payload = value; }

        public AsciiStringValue Options { get => this.options; set => this.options = value; }

        public StateId State { get => this.state; set => this.state = value; }

        /// <summary>
        /// Converts between the array and the list through ItemList's explicit conversions, so
        /// callers see a plain array while the field stays a list.
        /// </summary>
        public MetaRecord[] Items { get => (MetaRecord[])this.items; set => this.items = (ItemList<MetaRecord>)value; }

        public override byte Port => Code;

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override string Label => "PrepareComplete";

        public override byte Level => 252;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // Enums go through SerializableObject while the other fields write themselves;
                // this order is the wire layout that Read expects.
                SerializableObject.WriteEnum<MessageHeader2>(this.header, writer);
                this.payload.Write(writer);
                this.options.Write(writer);
                SerializableObject.WriteEnum<StateId>(this.state, writer);
                this.items.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int size)
        {
            try
            {
                this.header = (MessageHeader2)SerializableObject.ReadEnum<MessageHeader2>(reader);
                TypeCodes.ReadInstance(reader, out this.payload);
                TypeCodes.ReadInstance(reader, out this.options);
                this.state = (StateId)SerializableObject.ReadEnum<StateId>(reader);
                TypeCodes.ReadInstance(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Fields read before the failure keep their new values; only Kind shows that the
                // message is incomplete.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
