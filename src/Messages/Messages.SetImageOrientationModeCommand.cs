/*
 * Encodes and decodes a level-27 message on port 20 whose payload is two enums, a TransferMode and
 * a RetryPolicy, both passed through SerializableObject's enum helpers. The default constructor
 * gives both fields fixed starting values, so an unset message still writes a complete payload.
 * Read sets Kind to Loaded only when both enums decode, and to Faulted otherwise.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Carries the calibration enum followed by the orientation enum on command 20.
    /// </summary>
    [SequenceAttribute]
    internal class SetImageOrientationModeCommand : ValueRecord<SetImageOrientationModeCommand>
    {
        private TransferMode calibration;

        private RetryPolicy orientation;

        /// <summary>
        /// Port returns this id, and SetImageOrientationModeEmptyCommand uses the same id and
        /// label, so the two classes differ only in payload.
        /// </summary>
        public const byte CommandId = 20; //14H

        public TransferMode Calibration
        {
            get { return this.calibration; }
            set { this.calibration = value; }
        }

        public RetryPolicy Orientation
        {
            get { return this.orientation; }
            set { this.orientation = value; }
        }

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "SetImageOrientationMode"; } }

        public override byte Level { get { return 27; } }

        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public SetImageOrientationModeCommand()
            : base()
        {
            this.calibration = TransferMode.Idle;
            // NoRetry is the orientation sent when none is given.
            this.orientation = RetryPolicy.NoRetry;
        }

        public SetImageOrientationModeCommand(TransferMode calibration, RetryPolicy orientation)
            : base()
        {
            this.calibration = calibration;
            // Both values are stored without any check.
            this.orientation = orientation;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Calibration precedes orientation; Read decodes them in the same order.
                SerializableObject.WriteEnum<TransferMode>(this.calibration, writer);
                SerializableObject.WriteEnum<RetryPolicy>(this.orientation, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The length argument is not consulted; the two enum reads alone decide how many bytes are
        /// consumed.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.calibration = (TransferMode)SerializableObject.ReadEnum<TransferMode>(reader);
                // A bad orientation value faults the packet after calibration has already been
                // replaced.
                this.orientation = (RetryPolicy)SerializableObject.ReadEnum<RetryPolicy>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Faulted is recorded before the rethrow, so a caller that catches the exception
                // can still read the packet state.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
