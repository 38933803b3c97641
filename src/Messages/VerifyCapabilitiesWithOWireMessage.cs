/*
 * Defines a single message with code 0x05 that carries two lists of MissingInfo items,
 * capabilities followed by oWireCapabilities. Write emits them in that order and Read fills them
 * in the same order. Read sets Kind to Loaded after both lists, or to Faulted before rethrowing a
 * failure. Unlike the other message files here, it has no separate query class.
 */
using System;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class VerifyCapabilitiesWithOWireMessage : ReadableValue<VerifyCapabilitiesWithOWireMessage>
    {
        /// <summary>
        /// Written and read first, with the oWireCapabilities list following it directly.
        /// </summary>
        private ItemList<MissingInfo> capabilities;

        private ItemList<MissingInfo> oWireCapabilities;

        public const byte MessageCode = 0x05;

        public VerifyCapabilitiesWithOWireMessage()
        {
            // Both lists start as new instances so Write has two lists to emit.
            this.capabilities = new ItemList<MissingInfo>();
            this.oWireCapabilities = new ItemList<MissingInfo>();
        }

        public VerifyCapabilitiesWithOWireMessage(ItemList<MissingInfo> capabilities, ItemList<MissingInfo> oWireCapabilities)
        {
            this.capabilities = capabilities;
            this.oWireCapabilities = oWireCapabilities;
        }

        /// <summary>
        /// Each array property converts to and from its own ItemList, and setting one replaces only
        /// that list.
        /// </summary>
        public MissingInfo[] Capabilities
        {
            get
            {
                return (MissingInfo[])this.capabilities;
            }
            set
            {
                this.capabilities = (ItemList<MissingInfo>)value;
            }
        }
        public MissingInfo[] OWireCapabilities
        {
            get
            {
                return (MissingInfo[])this.oWireCapabilities;
            }
            set
            {
                this.oWireCapabilities = (ItemList<MissingInfo>)value;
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
                return "VerifyCapabilitiesWithOWire";
            }
        }

        public override byte Level
        {
            get
            {
                return 254;
            }

        }
        /// <summary>
        /// Returns 20, unlike the 2 returned by the messages with codes 0x06 to 0x0B.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)20;
            }

        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.capabilities.Write(writer);
                this.oWireCapabilities.Write(writer);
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
                // The order must match Write; both lists have the same element type, so a swap
                // would go unnoticed.
                TypeCodes.ReadInto(reader, out this.capabilities);
                TypeCodes.ReadInto(reader, out this.oWireCapabilities);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex2)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
