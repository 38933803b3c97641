/*
 * Defines the ScanComplete2 message, ID 0x10 (16), which carries a session ID, a target buffer
 * index and a scan type. Write emits the three fields in declaration order, and Read consumes them
 * in the same order before setting Kind to Loaded. If any read throws, Kind becomes Faulted and
 * the exception is rethrown to the caller.
 */
using System;
using System.IO;

namespace Messages
{
    [Element]
    internal class ScanComplete2Message : ValueKindTwo<ScanComplete2Message>
    {
        // Members
        private UInt32Value sessionID;
        private ValuePair targetBufferIndex;
        private PhaseKind scanType;

        // Message ID
        public const byte IdValue = 0x10;

        public ScanComplete2Message()
        {
            this.sessionID = new UInt32Value();
            this.targetBufferIndex = new ValuePair();
            // The default scan type is set to the named CalibrationTarget member, not left at the
            // enum's zero value.
            this.scanType = PhaseKind.CalibrationTarget;
        }

        // Constructors
        public ScanComplete2Message(
                                            UInt32Value sessionID
                            ,
                                            ValuePair targetBufferIndex
                            ,
                                            PhaseKind scanType
                            )
        {
            this.sessionID = sessionID;
            this.targetBufferIndex = targetBufferIndex;
            this.scanType = scanType;
        }

        // Properties

        public UInt32Value Header
        {
            // Header reads and replaces the sessionID field. Status and Mode8 likewise map to
            // targetBufferIndex and scanType.
            get { return this.sessionID; }
            set { this.sessionID = value; }
        }

        public ValuePair Status
        {
            get { return this.targetBufferIndex; }
            set { this.targetBufferIndex = value; }
        }

        public PhaseKind Mode8
        {
            get { return this.scanType; }
            set { this.scanType = value; }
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
            get { return "ScanComplete2"; }
        }
        
        public override byte Level
        {
            get { return 14; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                // The serialization order is sessionID, targetBufferIndex, scanType. Read consumes
                // these positionally with no tags, so changing the order here breaks decoding
                // unless Read changes with it.
                this.sessionID.Write(writer);
                this.targetBufferIndex.Write(writer);
                // The enum goes last on the wire, after the two value objects.
                SerializableObject.WriteEnum<PhaseKind>(this.scanType, writer);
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
                // ReadEnum's result is cast to PhaseKind. The cast itself does not check that the
                // value is a defined member.
                this.scanType = (PhaseKind)SerializableObject.ReadEnum<PhaseKind>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // Fields read before the failure stay assigned, so a Faulted instance can mix
                // newly read and earlier values.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
