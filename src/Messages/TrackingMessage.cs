using System;
using System.ComponentModel;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Instrument callback for tracking.
    /// </summary>
    [Element]
    internal class TrackingMessage : ValueKindTwo<TrackingMessage>
    {
        /// <summary>
        /// Port 1 is this callback's identifier; it must stay unique among the callbacks.
        /// </summary>
        public const byte TypeId = 1;

        /// <summary>
        /// The payload type differs from the measurement callbacks, which both carry a
        /// ConfigurationBundle.
        /// </summary>
        private SessionBundle2 payload;

        /// <summary>
        /// Default constructor
        /// </summary>
        public TrackingMessage() 
        {
            payload = new SessionBundle2();
        }

        /// <summary>
        /// Constructor for all fields
        /// </summary>
        public TrackingMessage(SessionBundle2 _payload)
        {
            payload = _payload;
        }

        /// <summary>
        /// Tracking payload.
        /// </summary>
        public SessionBundle2 Payload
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
            // This label is what callers see as the callback's name, so changing it changes how it
            // is identified by name.
            get { return "Tracking"; }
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
                // The body is just the payload, so a zero-length body fails here and sets Faulted.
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
