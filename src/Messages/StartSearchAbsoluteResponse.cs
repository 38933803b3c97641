/*
 * Empty reply to opcode 50 that returns no data, so Write emits nothing and Read only marks the
 * packet Loaded.
 */
namespace Messages
{
    [Mapping]
    internal class StartSearchAbsoluteResponse : ReadableValue<StartSearchAbsoluteResponse>
    {
        public const byte OpCode = 50;

        public StartSearchAbsoluteResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "StartSearchAbsolute";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// The length argument is ignored because the reply has no fields, and the catch sets
        /// Faulted before rethrowing.
        /// </summary>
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
