/*
 * Request under opcode 50 that carries a start and an end PairContainer. Write serializes start
 * and then end through their own Write methods, and Read restores them in the same order with
 * TypeCodes.ReadInstance before marking the packet Loaded. The empty StartSearchAbsoluteResponse
 * answers it.
 */
namespace Messages
{
    [Sequence]
    internal class StartSearchAbsoluteCommand : ValueRecord<StartSearchAbsoluteCommand>
    {
        private PairContainer start;

        private PairContainer end;

        public const byte OpCode = 50;

        public StartSearchAbsoluteCommand()
        {
            // New PairContainer instances keep both fields non-null for a command built with this
            // constructor.
            this.start = new PairContainer();
            this.end = new PairContainer();
        }

        /// <summary>
        /// Start and end are stored as passed, with no check on null or on how the two relate.
        /// </summary>
        public StartSearchAbsoluteCommand(PairContainer start, PairContainer end)
        {
            this.start = start;
            this.end = end;
        }

        public PairContainer Start
        {
            get
            {
                return this.start;
            }
            set
            {
                this.start = value;
            }
        }

        public PairContainer End
        {
            get
            {
                return this.end;
            }
            set
            {
                this.end = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StartSearchAbsolute";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
            try
            {
                this.start.Write(writer);
                this.end.Write(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
                // Reading end before start would swap the two, because Write put start first. On
                // failure Kind becomes Faulted.
                TypeCodes.ReadInstance<PairContainer>(reader, out this.start);
                TypeCodes.ReadInstance<PairContainer>(reader, out this.end);
                this.Kind = PacketKind.Loaded;
            }
            catch (global::System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
