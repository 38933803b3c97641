/*
 * Defines the ScanComplete4 message, ID 19, which carries a session ID, a target buffer index and
 * a WindowKind option but no scan type. Write and Read handle the fields in that order. Read sets
 * Kind to Loaded on success, or to Faulted before rethrowing on failure.
 */
using System;
using System.IO;

namespace Messages
{
    [Element]
    internal class ScanComplete4Message : ValueKindTwo<ScanComplete4Message>
    {
        // Members
        private UInt32Value sessionID;
        private ValuePair targetBufferIndex;
        private WindowKind option;

        // Message ID
        public const byte IdValue = 19;

        public ScanComplete4Message()
        {
            this.sessionID = new UInt32Value();
            this.targetBufferIndex = new ValuePair();
            // option defaults to the named Completed member, matching ScanComplete3's default for
            // the same field.
            this.option = WindowKind.Completed;
        }

        // Constructors
        public ScanComplete4Message(UInt32Value sessionID, ValuePair targetBufferIndex, WindowKind option)
        {
            this.sessionID = sessionID;
            this.targetBufferIndex = targetBufferIndex;
            this.option = option;
        }

        // Properties

        public UInt32Value Header
        {
            // Header and Status expose sessionID and targetBufferIndex under these names.
            get { return this.sessionID; }
            set { this.sessionID = value; }
        }

        public ValuePair Status
        {
            get { return this.targetBufferIndex; }
            set { this.targetBufferIndex = value; }
        }

        public WindowKind Option
        {
            get { return this.option; }
            set { this.option = value; }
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
            get { return "ScanComplete4"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.sessionID.Write(writer);
                this.targetBufferIndex.Write(writer);
                // With no scan type in this layout, the option enum follows the buffer index
                // directly.
                SerializableObject.WriteEnum<WindowKind>(this.option, writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                // field order must be the same as it was in Write()
                TypeCodes.ReadInstance<UInt32Value>(reader, out this.sessionID);
                TypeCodes.ReadInstance<ValuePair>(reader, out this.targetBufferIndex);
                // The read order mirrors Write: two value objects, then the enum.
                this.option = (WindowKind)SerializableObject.ReadEnum<WindowKind>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Earlier fields may already be replaced when this runs. Kind is the signal that
                // the instance is incomplete.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
