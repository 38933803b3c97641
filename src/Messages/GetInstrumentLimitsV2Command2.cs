/*
 * Request under opcode 46 whose reply is GetInstrumentLimitsV2Response. It carries no fields, so
 * serialization writes nothing and Read only sets Kind to Loaded.
 */
namespace Messages
{
    [Sequence]
    internal class GetInstrumentLimitsV2Command2 : ValueRecord<GetInstrumentLimitsV2Command2>
    {
        public const byte OpCode = 46;

        public GetInstrumentLimitsV2Command2()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        /// <summary>
        /// The label omits the trailing 2 of the class name and matches the response's label, so
        /// both ends of opcode 46 report the same name.
        /// </summary>
        public override string Label => "GetInstrumentLimitsV2";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        public override void Read(global::System.IO.BinaryReader reader, int length)
        {
            try
            {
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
