/*
 * Defines the opcode 15 pair that stops a tilt calibration; both the command and the reply are
 * empty messages. Their Write methods emit no bytes, and their Read methods only set Kind: Loaded
 * on success, or Faulted if an exception occurs, which is then rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// <para>description: Stops a tilt calibration.</para>
    /// </summary>
    [Sequence]
    internal class StopTiltCalibrationCommand : ValueRecord<StopTiltCalibrationCommand>
    {
        /// <summary>
        /// The command and reply each declare 15 and return it from Port, keeping the pair aligned.
        /// </summary>
        public const byte OpCode = 15;

        public StopTiltCalibrationCommand()
        {
        }

        /// <summary>
        /// Always false, in line with the DefaultValue attribute on the property.
        /// </summary>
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
            get { return "StopTiltCalibration"; }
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
                // No fields exist, so nothing is read before the state change.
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
    internal class StopTiltCalibrationReply : ReadableValue<StopTiltCalibrationReply>
    {
        /// <summary>
        /// Same value as the command's OpCode.
        /// </summary>
        public const byte OpCode = 15;

        public StopTiltCalibrationReply()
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
            get { return "StopTiltCalibration"; }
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
                // As with the command, the reply has nothing to parse.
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
