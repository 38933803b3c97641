/*
 * Defines the ScanComplete3 message, ID 18, which uses the ScanComplete2 field layout plus a
 * trailing WindowKind option. Write emits the session ID, target buffer index, scan type and
 * option in that order. Read consumes them in the same order and then marks the instance Loaded.
 * If any step throws, Read marks the instance Faulted and rethrows.
 */
using System;
using System.IO;

namespace Messages
{
    [Element]
    internal class ScanComplete3Message : ValueKindTwo<ScanComplete3Message>
    {
        // Members
        private UInt32Value sessionID;
        private ValuePair targetBufferIndex;
        private PhaseKind scanType;
        private WindowKind option;

        // Message ID
        public const byte IdValue = 18;

        public ScanComplete3Message()
        {
            this.sessionID = new UInt32Value();
            this.targetBufferIndex = new ValuePair();
            // The shared fields start from the same defaults as ScanComplete2, and option starts
            // at the named Completed member.
            this.scanType = PhaseKind.CalibrationTarget;
            this.option = WindowKind.Completed;
        }

        // Constructors
        public ScanComplete3Message(UInt32Value sessionID, ValuePair targetBufferIndex, PhaseKind scanType, WindowKind option)
        {
            this.sessionID = sessionID;
            this.targetBufferIndex = targetBufferIndex;
            this.scanType = scanType;
            this.option = option;
        }

        // Properties

        public UInt32Value Header
        {
            // Header, Status and Mode9 read and replace sessionID, targetBufferIndex and scanType
            // respectively. Option maps directly to option.
            get { return this.sessionID; }
            set { this.sessionID = value; }
        }

        public ValuePair Status
        {
            get { return this.targetBufferIndex; }
            set { this.targetBufferIndex = value; }
        }

        public PhaseKind Mode9
        {
            get { return this.scanType; }
            set { this.scanType = value; }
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
            get { return "ScanComplete3"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The positional order written here must match the ReadInstance and ReadEnum calls
                // in Read one for one.
                this.sessionID.Write(writer);
                this.targetBufferIndex.Write(writer);
                SerializableObject.WriteEnum<PhaseKind>(this.scanType, writer);
                // option is the final field, so this message's payload is one enum longer than
                // ScanComplete2's.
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
                this.scanType = (PhaseKind)SerializableObject.ReadEnum<PhaseKind>(reader);
                // This is the last read. Only after it succeeds does Kind become Loaded.
                this.option = (WindowKind)SerializableObject.ReadEnum<WindowKind>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Any of the four reads can throw. Fields assigned before that point keep their
                // new values while Kind records the failure.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
