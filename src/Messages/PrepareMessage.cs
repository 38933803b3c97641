/*
 * Represents the Prepare message and converts it to and from a binary stream. Write emits the
 * header string, the 32-bit payload, the state enum, the 32-bit options value and the device list
 * in that order, and Read consumes them in the same order. Read sets Kind to Loaded once all five
 * fields are read, or to Faulted before rethrowing any failure.
 */
namespace Messages
{
    using Brimeto.Core.Supervisor;

    /// <summary>
    /// Starts a session; it has the same code, port, label, level and descriptor as
    /// PrepareResponse but carries a body.
    /// </summary>
    [Sequence]
    internal class PrepareMessage : ValueRecord<PrepareMessage>
    {
        private AsciiStringValue header;
        private UInt32Value payload;
        private StateId state;
        private UInt32Value options;
        private ItemList<DeviceInstance> items;

        public const byte Code = 1;

        /// <summary>
        /// Empty instances and StateId.None keep every field non-null, so Write can run on a
        /// default-built message.
        /// </summary>
        public PrepareMessage()
        {
            this.header = new AsciiStringValue();
            this.payload = new UInt32Value();
            this.state = StateId.None;
            this.options = new UInt32Value();
            this.items = new ItemList<DeviceInstance>();
        }

        public PrepareMessage(AsciiStringValue header, UInt32Value payload, StateId state, UInt32Value options, ItemList<DeviceInstance> items)
        {
            this.header = header;
            this.payload = payload;
            this.state = state;
            this.options = options;
            this.items = items;
        }

        public AsciiStringValue Header { get => this.header; set => this.header = value; }

        public UInt32Value Payload { get => this.payload; set => this.payload = value; }

        public StateId State { get => this.state; set => this.state = value; }

        public UInt32Value Options { get => this.options; set => this.options = value; }

        /// <summary>
        /// Casts through ItemList's conversions, so the property exposes an array while the field
        /// stays a list.
        /// </summary>
        public DeviceInstance[] Items { get => (DeviceInstance[])this.items; set => this.items = (ItemList<DeviceInstance>)value; }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Code;

        public override string Label => "Prepare";

        public override byte Level => 252;

        /// <summary>
        /// Descriptor 3 is also used by PrepareResponse, so this value alone does not tell the two
        /// apart.
        /// </summary>
        public override UInt16Value Descriptor => (UInt16Value)3;

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.payload.Write(writer);
                // The state enum sits between the two 32-bit values; moving it in only one of
                // Write and Read would make the other read the next field's bytes as the wrong
                // type.
                SerializableObject.WriteEnum<StateId>(this.state, writer);
                this.options.Write(writer);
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
                // Each ReadInstance call overwrites the field through its out parameter, replacing
                // the default instance the constructor built.
                TypeCodes.ReadInstance(reader, out this.header);
                TypeCodes.ReadInstance(reader, out this.payload);
                this.state = (StateId)SerializableObject.ReadEnum<StateId>(reader);
                TypeCodes.ReadInstance(reader, out this.options);
                TypeCodes.ReadInstance(reader, out this.items);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
