/*
 * Carries a list of ControlMessage entries on port 115 at level 1 under the label
 * "MyCurrentSystemTime". The list is the whole payload: Write hands it to the ItemList's own
 * Write, and Read replaces it with a newly read instance before marking the message Loaded.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Element]
    internal class CurrentSystemTime : ValueKindTwo<CurrentSystemTime>
    {
        private ItemList<ControlMessage> entries;
        /// <summary>
        /// The port code of this message; Port returns it.
        /// </summary>
        public const byte CurrentSystemTimeCode = 115;
        public CurrentSystemTime()
        {
            this.entries = new ItemList<ControlMessage>();
        }
        public CurrentSystemTime(ItemList<ControlMessage> entries)
        {
            this.entries = entries;
        }
        /// <summary>
        /// Exposes the entries as a ControlMessage array through the explicit conversions between
        /// ItemList and array. Assigning an array converts it back into the stored list.
        /// </summary>
        public ControlMessage[] Entries
        {
            get
            {
                return (ControlMessage[])this.entries;
            }
            set
            {
                this.entries = (ItemList<ControlMessage>)value;
            }
        }
        public override byte Port
        {
            get
            {
                return CurrentSystemTimeCode;
            }
        }
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }
        public override string Label
        {
            get
            {
                return "MyCurrentSystemTime";
            }
        }
        public override byte Level
        {
            get
            {
                return 1;
            }
        }
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.entries.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // On any exception during this read, Kind becomes Faulted and the exception is
                // rethrown.
                TypeCodes.ReadInstance(reader, out this.entries);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
