using System;
using System.ComponentModel;

namespace Messages
{
    /// <summary>
    /// Instrument callback for a measurement update.
    /// </summary>
    [Element]
    internal class MeasureUpdateMessage : ValueKindTwo<MeasureUpdateMessage>
    {
        /// <summary>
        /// Port 3 separates this update from MeasureCompleteMessage, which has the same payload
        /// type and layout.
        /// </summary>
        public const byte TypeId = 3;

        /// <summary>
        /// The same payload type as MeasureCompleteMessage; only Port and Label tell the two apart.
        /// </summary>
        private ConfigurationBundle payload;

        /// <summary>
        /// Default constructor
        /// </summary>
        public MeasureUpdateMessage()
        {
            payload = new ConfigurationBundle();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public MeasureUpdateMessage(ConfigurationBundle _payload)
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
            get { return "MeasureUpdate"; }
        }

        public override byte Level
        {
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
                // Reading fails and sets Faulted if the stream ends before a whole payload.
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
