/*
 * Defines the opcode 16 message pair for the joystick turn setting: the command carries two
 * DoubleValue fields, turnRadius then turnRate, and the reply is empty. Write lets each value
 * serialize itself, and Read rebuilds each through TypeCodes.ReadInstance in the same order. Read
 * marks Kind Loaded once both fields are in, or Faulted before rethrowing an exception.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: Sets the maximum turning rate at maximum joystick deflection.</para>
    /// </summary>
    [Sequence]
    internal class JoystickTurnRadPerSecCommand : ValueRecord<JoystickTurnRadPerSecCommand>
    {
        /// <summary>
        /// Two payload values; the wire order comes from Write and Read, not from this declaration
        /// order.
        /// </summary>
        private DoubleValue turnRadius;
        private DoubleValue turnRate;

        public const byte OpCode = 16;

        /// <summary>
        /// Both values start as fresh default DoubleValue instances, so a default-built command can
        /// be written without setting anything.
        /// </summary>
        public JoystickTurnRadPerSecCommand()
        {
            // set default values
            this.turnRadius = new DoubleValue();
            this.turnRate = new DoubleValue();
        }

        public JoystickTurnRadPerSecCommand(DoubleValue turnRadius, DoubleValue turnRate)
        {
            this.turnRadius = turnRadius;
            this.turnRate = turnRate;
        }

        public DoubleValue TurnRadius
        {
            get { return this.turnRadius; }
            set { this.turnRadius = value; }
        }

        public DoubleValue TurnRate
        {
            get { return this.turnRate; }
            set { this.turnRate = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "JoystickTurnRadPerSec"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
            try
            {
                // Radius goes first and rate second; Read expects exactly this order, and swapping
                // either side would exchange the two values without any error, since both have the
                // same type.
                this.turnRadius.Write(writeStream);
                this.turnRate.Write(writeStream);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // Each call replaces the field through its out parameter; if the second read
                // fails, turnRadius already holds the new value while Kind ends as Faulted.
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.turnRadius);
                TypeCodes.ReadInstance<DoubleValue>(readStream, out this.turnRate);

                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class JoystickTurnRadPerSecReply : ReadableValue<JoystickTurnRadPerSecReply>
    {
        public const byte OpCode = 16;

        public JoystickTurnRadPerSecReply()
        {
        }

        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return OpCode; }
        }

        public override string Label
        {
            get { return "JoystickTurnRadPerSec"; }
        }

        public override byte Level
        {
            get { return 48; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(BinaryWriter writeStream)
        {
        }

        public override void Read(BinaryReader readStream, int size)
        {
            try
            {
                // The reply carries no data, so Read sets the state without touching the stream.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
