/*
 * Carries two values, a RevisionInfo enum named mode and a BoolValue named flashArea, on port 4
 * with level 19 and descriptor 0. The enum goes through SerializableObject's WriteEnum and
 * ReadEnum, while the BoolValue serializes itself, and both methods handle mode first. Read sets
 * Kind to Loaded once both values are read, or to Faulted before rethrowing.
 */
using System;
namespace Messages
{
    [Sequence]
    internal class StartFlashRwMessage: ValueRecord<StartFlashRwMessage>
    {
        private RevisionInfo mode;
        private BoolValue flashArea;

        public const byte Id = 4;

        /// <summary>
        /// Defaults mode to RevisionInfo.None and flashArea to a new BoolValue, so a fresh message
        /// can be written without setup.
        /// </summary>
        public StartFlashRwMessage()
        {
            this.mode = RevisionInfo.None;
            this.flashArea = new BoolValue();
        }

        /// <summary>
        /// Stores both arguments as given; a null flashArea only shows up when Write calls its
        /// Write.
        /// </summary>
        public StartFlashRwMessage(RevisionInfo mode, BoolValue flashArea)
        {
            this.mode = mode;
            this.flashArea = flashArea;
        }

        public RevisionInfo Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
            }
        }

        public BoolValue FlashArea
        {
            get
            {
                return this.flashArea;
            }
            set
            {
                this.flashArea = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return Id;
            }
        }

        public override string Label
        {
            get
            {
                return "StartFlashRw";
            }
        }

        public override byte Level
        {
            get
            {
                return 19;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// Mode precedes flashArea; Read relies on the same order, and swapping one side alone
        /// would read each value as the other's type.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                SerializableObject.WriteEnum<RevisionInfo>(mode, writer);
                this.flashArea.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int maxMessageSize)
        {
            try
            {
                // ReadEnum's result is cast to RevisionInfo before it is stored.
                this.mode = (RevisionInfo)SerializableObject.ReadEnum<RevisionInfo>(reader);
                TypeCodes.ReadInstance<BoolValue>(reader, out this.flashArea);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Mode may already be replaced when flashArea fails to read; Faulted marks the
                // message as not fully loaded.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
