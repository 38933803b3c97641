/*
 * Reply to opcode 41 that carries no data. Write adds nothing to the stream and Read takes nothing
 * from it, so receiving it signals completion only through Kind becoming Loaded.
 */
namespace Messages
{
    [Mapping]
    internal class CalculateTrackerCollimationErrorResponse : ReadableValue<CalculateTrackerCollimationErrorResponse>
    {
        public const byte OpCode = 41;

        public CalculateTrackerCollimationErrorResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "CalculateTrackerCollimationError";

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
                // Faulted is recorded before rethrowing, so the packet's state reflects the
                // failure while the caller still receives the exception.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
