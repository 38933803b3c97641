/*
 * Empty reply to opcode 45 that acknowledges the two-rate joystick command without returning data.
 * Write emits nothing and Read just marks the packet Loaded.
 */
namespace Messages
{
    [Mapping]
    internal class JoystickTurnRadPerSecResponse : ReadableValue<JoystickTurnRadPerSecResponse>
    {
        public const byte OpCode = 45;

        public JoystickTurnRadPerSecResponse()
        {
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault => false;

        public override byte Port => OpCode;

        public override string Label => "JoystickTurnRadPerSec";

        public override byte Level => 14;

        public override UInt16Value Descriptor => (UInt16Value)0;

        public override void Write(global::System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// No bytes are consumed whatever the length, and the catch records Faulted before
        /// rethrowing.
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
