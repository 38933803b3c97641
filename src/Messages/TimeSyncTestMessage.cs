/*
 * Carries a list of DeflectionRecord entries as a ValueRecord and moves it to and from a binary
 * stream. The field holds an ItemList, and the Entries property converts to and from a plain array
 * on each get and set. Write delegates to the list's own Write, and Read rebuilds the list through
 * TypeCodes.ReadInstance. Read then sets Kind to Loaded, or sets it to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    #region TimeSyncTestMessage

    /// <summary>
    /// This message carries the entries for a time sync test.
    /// </summary>
    [Sequence]
    internal class TimeSyncTestMessage : ValueRecord<TimeSyncTestMessage>
    {
        #region Fields

        private ItemList<DeflectionRecord> entries;

        /// <summary>
        /// Code 5 is shared only with TimeSyncTestTemplate.
        /// </summary>
        public const byte MessageCode = 5;

        #endregion
        #region Constructors

        public TimeSyncTestMessage()
        {
            // Starts from a new ItemList, so Write has a list to emit even before any entries are
            // assigned.
            entries = new ItemList<DeflectionRecord>();
        }

        public TimeSyncTestMessage(ItemList<DeflectionRecord> entries)
        {
            this.entries = entries;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Both accessors go through explicit conversions between ItemList and the array type.
        /// Callers see arrays, while the field keeps the ItemList that Write and Read work with.
        /// </summary>
        public DeflectionRecord[] Entries
        {
            get { return (DeflectionRecord[])entries; }
            set { entries = (ItemList<DeflectionRecord>)value; }
        }

        #endregion
        #region Overrides

        [DefaultValue(false)]
        public override Boolean IsDefault { get { return false; } }

        public override Byte Port { get { return MessageCode; } }

        public override String Label { get { return "TimeSyncTest"; } }

        public override Byte Level { get { return 26; } }

        public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The list writes its own contents. The message adds nothing before or after it.
                entries.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(BinaryReader reader, int messageSize)
        {
            try
            {
                // Replaces the whole list through the out argument rather than adding to the
                // existing one.
                TypeCodes.ReadInstance(reader, out entries);

                Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // The exception still propagates after Kind is set to Faulted.
                Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }

    #endregion
}
