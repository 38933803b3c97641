/*
 * Defines a message with ID 20 that carries no payload fields. Write emits no bytes, and Read
 * takes nothing from the reader and only marks the instance as loaded. Port returns the ID, and
 * Label and Level return fixed values.
 */
using System;
using System.IO;

namespace Messages
{
    [Element]
    internal class LaserPointerAckFlashCompleteMessage : ValueKindTwo<LaserPointerAckFlashCompleteMessage>
    {
        // Message ID
        public const byte IdValue = 20;

        public LaserPointerAckFlashCompleteMessage()
        {
        }

        public override byte Port
        {
            get { return IdValue; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override String Label
        {
            get { return "LaserPointerAckFlashComplete"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                // The message has no fields to read, so it counts as loaded as soon as Read is
                // called.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
