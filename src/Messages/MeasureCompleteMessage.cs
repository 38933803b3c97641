using System;
using System.ComponentModel;

namespace Messages
{
    /// <summary>
    /// Instrument callback for a completed measurement.
    /// </summary>
    [Element]
    internal class MeasureCompleteMessage : ValueKindTwo<MeasureCompleteMessage>
    {
        /// <summary>
        /// The Port value 2 must differ from the other callbacks (1 Tracking, 3 MeasureUpdate, 4
        /// TurnToComplete, 5 ChangeFaceComplete).
        /// </summary>
        public const byte TypeId = 2;

        private ConfigurationBundle payload;

        /// <summary>
        /// Default constructor
        /// </summary>
        public MeasureCompleteMessage()
        {
            payload = new ConfigurationBundle();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public MeasureCompleteMessage(ConfigurationBundle _payload)
        {
            payload = _payload;
        }

        /// <summary>
        /// Measurement payload.
        /// </summary>
        public ConfigurationBundle Payload
        {
            get { return payload; }
            set { payload = value; }
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override byte Port
        {
            get { return TypeId; }
        }

        /// <summary>
        /// IsDefault is always false, so this callback never counts as a default value.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Callback MessageName.
        /// </summary>
        public override string Label
        {
            get { return "MeasureComplete"; }
        }

        public override byte Level
        {
            // Every callback in this set reports the same Level of 14.
            get { return 14; }
        }

        /// <summary>
        /// Writes the protocol class instance to a BinaryWriter stream.
        /// </summary>
        /// <param name="stream">The BinaryWriter stream to write to.</param>
        public override void Write(System.IO.BinaryWriter stream)
        {
            try
            {
                // Only the payload is written; the port and label are not part of this body.
                payload.Write(stream);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            try
            {
                // A failed payload read marks the message Faulted and rethrows, leaving the
                // previous payload reference replaced or untouched depending on where the read
                // stopped.
                TypeCodes.ReadInstance(stream, out payload);
                Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
