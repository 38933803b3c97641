/*
 * Gives the GetCapabilitiesV2 message on port 0x74 a body that is a list of WorkspaceState
 * entries. Write passes the list to the list's own Write. Read replaces the list through
 * TypeCodes.ReadInto, then sets Kind to Loaded. If reading throws, Kind becomes Faulted and the
 * exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class CapabilityListCommand : ReadableValue<CapabilityListCommand>
    {
        private ItemList<WorkspaceState> entries;
        public const byte CommandCode = 0x74;

        /// <summary>
        /// The array view goes through ItemList's cast operators in both directions, and setting it
        /// replaces the stored list rather than changing it in place.
        /// </summary>
        public WorkspaceState[] Entries
        {
            get => (WorkspaceState[])entries;
            set => entries = (ItemList<WorkspaceState>)value;
        }

        [DefaultValue(false)]
        public override bool IsDefault => false;
        public override byte Port => CommandCode;
        public override string Label => "GetCapabilitiesV2";
        public override byte Level => 1;
        public override UInt16Value Descriptor => (UInt16Value)2;

        public CapabilityListCommand()
        {
            entries = new ItemList<WorkspaceState>();
        }

        public CapabilityListCommand(ItemList<WorkspaceState> entries)
        {
            this.entries = entries;
        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                entries.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The length argument is not used here; only TypeCodes.ReadInto decides how the list is
        /// read from the stream.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInto(reader, out entries);
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
