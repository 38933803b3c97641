/*
 * Obsolete empty reply to opcode 47 answering StartPanoramaRectangularFrameCommand. Write produces
 * no bytes, and Read consumes none and sets Kind to Loaded.
 */
namespace Messages
{
    [global::System.Obsolete]
    [Mapping]
    internal class StartPanoramaRectangularFrameResponse : ReadableValue<StartPanoramaRectangularFrameResponse>
    {
        public const byte OpCode = 47;

        public StartPanoramaRectangularFrameResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        /// <summary>
        /// The label repeats the command's label for opcode 47, keeping request and reply under one
        /// name.
        /// </summary>
        public override string Label => "StartPanoramaRectangularFrame";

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
                // Faulted is recorded before the exception is rethrown, so Kind reflects the
                // failure.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
