/*
 * Represents the Prepare reply, which has no body: Write emits no bytes and Read consumes none,
 * only setting Kind to Loaded, or to Faulted before rethrowing a failure.
 */
namespace Messages
{
    [Mapping]
    internal class PrepareResponse : ReadableValue<PrepareResponse>
    {
        public const byte Code = 1;

        /// <summary>
        /// Holds no fields, so a default-built instance is the only form this reply takes.
        /// </summary>
        public PrepareResponse()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => Code;

        public override string Label => "Prepare";

        public override byte Level => 252;

        public override UInt16Value Descriptor => (UInt16Value)3;

        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int size)
        {
            try
            {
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
