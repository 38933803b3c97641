/*
 * Defines the query and reply for message code 0x07. The query is empty, so Write adds no bytes,
 * and Read consumes nothing but still marks the query Loaded. The reply carries a list of
 * ReportMessage items, stored as an ItemList and exposed as an array. Both classes report code
 * 0x07 through Port and share the same Label, Level and Descriptor values.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class GetProtocolVersionsQuery : ValueRecord<GetProtocolVersionsQuery>
    {
        /// <summary>
        /// 0x07, which the reply also returns.
        /// </summary>
        public const byte MessageCode = 0x07;

        /// <summary>
        /// No fields to set up.
        /// </summary>
        public GetProtocolVersionsQuery()
        {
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
                return "GetProtocolVersions";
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
        /// Adds nothing to the writer because the query has no payload.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Takes no bytes from reader, and Kind becomes Loaded immediately.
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
    internal class GetProtocolVersionsReply : ReadableValue<GetProtocolVersionsReply>
    {
        /// <summary>
        /// The single payload field; the default constructor assigns a new list so Write has
        /// something to serialize.
        /// </summary>
        private ItemList<ReportMessage> versions;

        public const byte MessageCode = 0x07;

        public GetProtocolVersionsReply()
        {
            this.versions = new ItemList<ReportMessage>();
        }

        public GetProtocolVersionsReply(ItemList<ReportMessage> versions)
        {
            this.versions = versions;
        }

        /// <summary>
        /// Exposes the list as an array, and the setter swaps in a list converted from the given
        /// array.
        /// </summary>
        public ReportMessage[] Versions
        {
            get
            {
                return (ReportMessage[])this.versions;
            }
            set
            {
                this.versions = (ItemList<ReportMessage>)value;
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
                return "GetProtocolVersions";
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
                // Writes the list, which is all the reply contains.
                this.versions.Write(writer);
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
                // Fills the list from reader; Loaded follows only if this returns normally.
                TypeCodes.ReadInto(reader, out this.versions);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // A failure marks the reply Faulted before the rethrow.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
