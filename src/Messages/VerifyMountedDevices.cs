/*
 * Defines the query and reply for message code 0x06. The query is empty, so Write adds nothing and
 * Read only sets Kind to Loaded. The reply carries four lists in a fixed order: two of
 * MissingInfo, then ViewSettings, then CacheRoot. Its first two lists have the same element type
 * and order as the 0x05 message. Write and Read walk the lists in that same order, and Read marks
 * the reply Loaded or Faulted as the other messages here do.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class VerifyMountedDevicesQuery : ValueRecord<VerifyMountedDevicesQuery>
    {
        /// <summary>
        /// 0x06, shared with the reply.
        /// </summary>
        public const byte MessageCode = 0x06;

        public VerifyMountedDevicesQuery()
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
                return "VerifyMountedDevices";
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
        /// The query has no payload, so no bytes are written.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Consumes nothing from reader before marking the query Loaded.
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
    internal class VerifyMountedDevicesReply : ReadableValue<VerifyMountedDevicesReply>
    {
        private ItemList<MissingInfo> capabilities;

        private ItemList<MissingInfo> oWireCapabilities;

        /// <summary>
        /// Third and fourth on the wire, after the two MissingInfo lists.
        /// </summary>
        private ItemList<ViewSettings> mountedDevices;
        private ItemList<CacheRoot> mountStates;

        public const byte MessageCode = 0x06;

        /// <summary>
        /// Every list starts as a new instance, so Write never meets a null list on a fresh reply.
        /// </summary>
        public VerifyMountedDevicesReply()
        {
            this.capabilities = new ItemList<MissingInfo>();
            this.oWireCapabilities = new ItemList<MissingInfo>();
            this.mountedDevices = new ItemList<ViewSettings>();
            // Assigns the mountStates field; no local hides it, so this. is not needed.
            mountStates = new ItemList<CacheRoot>();
        }

        /// <summary>
        /// Keeps all four lists as given, without null checks.
        /// </summary>
        public VerifyMountedDevicesReply(ItemList<MissingInfo> capabilities, ItemList<MissingInfo> oWireCapabilities, ItemList<ViewSettings> mountedDevices, ItemList<CacheRoot> mountStates)
        {
            this.capabilities = capabilities;
            this.oWireCapabilities = oWireCapabilities;
            this.mountedDevices = mountedDevices;
            this.mountStates = mountStates;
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
        public ViewSettings[] MountedDevices
        {
            get
            {
                return (ViewSettings[])this.mountedDevices;
            }
            set
            {
                this.mountedDevices = (ItemList<ViewSettings>)value;
            }
        }
        public CacheRoot[] MountStates
        {
            get
            {
                return (CacheRoot[])this.mountStates;
            }
            set
            {
                this.mountStates = (ItemList<CacheRoot>)value;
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
                return "VerifyMountedDevices";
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
        /// Returns 2, like the other messages from 0x06 to 0x0B.
        /// </summary>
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
                // The four lists go out in declaration order, which Read mirrors.
                this.capabilities.Write(writer);
                this.oWireCapabilities.Write(writer);
                this.mountedDevices.Write(writer);
                this.mountStates.Write(writer);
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
                // The two MissingInfo lists share a type, so reading them out of order would swap
                // them without an error.
                TypeCodes.ReadInto(reader, out this.capabilities);
                TypeCodes.ReadInto(reader, out this.oWireCapabilities);
                TypeCodes.ReadInto(reader, out this.mountedDevices);
                TypeCodes.ReadInto(reader, out this.mountStates);
                // Loaded is set only after all four lists are read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Any failed list read marks the reply Faulted before the rethrow.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
