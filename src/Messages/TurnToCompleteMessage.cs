using System;
using System.ComponentModel;

namespace Messages
{
    /// <summary>
    /// Instrument callback for a completed turn.
    /// </summary>
    [Element]
    internal class TurnToCompleteMessage : ValueKindTwo<TurnToCompleteMessage>
    {
        /// <summary>
        /// Port 4; this callback carries no payload, so the port alone identifies it.
        /// </summary>
        public const byte TypeId = 4;

        /// <summary>
        /// Default constructor
        /// </summary>
        public TurnToCompleteMessage() 
        {
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override byte Port
        {
            // With no fields, Port and Label are the only data this message carries.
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
            get { return "TurnToComplete"; }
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
        }

        /// <summary>
        /// Reads the protocol class instance from a BinaryReader stream.
        /// </summary>
        /// <param name="stream">The BinaryReader stream to read from.</param>
        /// <param name="blockSize">A block size hint for dynamically sized protocol classes.</param>
        public override void Read(System.IO.BinaryReader stream, int blockSize)
        {
            // Nothing is read from the stream, so an empty body is valid and Kind always ends
            // Loaded.
            try
            {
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
