using System;
using System.ComponentModel;

namespace Messages
{
    /// <summary>
    /// Instrument callback for a completed face change.
    /// </summary>
    [Element]
    internal class ChangeFaceCompleteMessage : ValueKindTwo<ChangeFaceCompleteMessage>
    {
        /// <summary>
        /// Port 5; like TurnToCompleteMessage this callback has no payload.
        /// </summary>
        public const byte TypeId = 5;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ChangeFaceCompleteMessage() 
        {
        }

        /// <summary>Message type constant for this protocol class.</summary>
        public override byte Port
        {
            // With no fields, only this port identifies the message.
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
            get { return "ChangeFaceComplete"; }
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
            // No bytes are consumed; the message is marked Loaded without touching the stream, so
            // the catch never runs.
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
