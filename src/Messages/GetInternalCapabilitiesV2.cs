/*
 * Defines the query and reply for message code 0x0B. The query has no fields, so Write adds no
 * bytes and Read consumes none, only setting Kind to Loaded. The reply carries a list of
 * WorkspaceState items, which Write emits and Read reads back. Read sets Kind to Loaded on success
 * and Faulted on failure. Both classes return the same Port, Label, Level and Descriptor values.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class GetInternalCapabilitiesV2Query : ValueRecord<GetInternalCapabilitiesV2Query>
    {
        /// <summary>
        /// Code 0x0B, shared with the reply.
        /// </summary>
        public const byte MessageCode = 0x0B;

        /// <summary>
        /// Nothing to initialize, since the query carries no fields.
        /// </summary>
        public GetInternalCapabilitiesV2Query()
        {
        }

        /// <summary>
        /// Returns false for this field-less query, as every other message here does.
        /// </summary>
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
                return MessageCode;
            }

        }
        public override string Label
        {
            get
            {
                return "GetInternalCapabilitiesV2";
            }
        }

        public override byte Level
        {
            get
            {
                return 254;
            }

        }
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }

        }

        /// <summary>
        /// The body is empty because the query contributes no bytes to the writer.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing from reader; the call only records that the query is Loaded.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class

    [Mapping]
    internal class GetInternalCapabilitiesV2Reply : ReadableValue<GetInternalCapabilitiesV2Reply>
    {
        /// <summary>
        /// The sole reply field; the default constructor gives it a new list.
        /// </summary>
        private ItemList<WorkspaceState> internalCapabilities;

        public const byte MessageCode = 0x0B;

        public GetInternalCapabilitiesV2Reply()
        {
            this.internalCapabilities = new ItemList<WorkspaceState>();
        }

        public GetInternalCapabilitiesV2Reply(ItemList<WorkspaceState> internalCapabilities)
        {
            this.internalCapabilities = internalCapabilities;
        }

        /// <summary>
        /// Maps the stored list to and from an array through ItemList's conversions.
        /// </summary>
        public WorkspaceState[] InternalCapabilities
        {
            get
            {
                return (WorkspaceState[])this.internalCapabilities;
            }
            set
            {
                this.internalCapabilities = (ItemList<WorkspaceState>)value;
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
                return MessageCode;
            }

        }
        public override string Label
        {
            get
            {
                return "GetInternalCapabilitiesV2";
            }
        }

        public override byte Level
        {
            get
            {
                return 254;
            }

        }
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }

        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The list is the whole reply payload.
                this.internalCapabilities.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        } // function

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // If this throws, the reply becomes Faulted and the exception is rethrown.
                TypeCodes.ReadInto(reader, out this.internalCapabilities);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
