/*
 * Defines the query and reply for message code 0x0A, serialized field by field with Write and
 * rebuilt with Read in the same order. The query sends a ByteValue header then a UInt32Value body,
 * the same layout as the 0x08 and 0x09 queries. The reply returns a list of MetaRecord items.
 * Port, Label, Level and Descriptor return identical constants in both classes. Read sets Kind to
 * Loaded after the last field, or to Faulted before rethrowing when a read fails.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class GetDeviceHandlerStatesQuery : ValueRecord<GetDeviceHandlerStatesQuery>
    {
        /// <summary>
        /// First on the wire, ahead of body.
        /// </summary>
        private ByteValue header;

        private UInt32Value body;

        public const byte MessageCode = 0x0A;

        /// <summary>
        /// Creates both values so a new query can be written straight away without null fields.
        /// </summary>
        public GetDeviceHandlerStatesQuery()
        {
            this.header = new ByteValue();
            this.body = new UInt32Value();
        }

        /// <summary>
        /// Keeps the given instances as they are; nothing here checks them for null.
        /// </summary>
        public GetDeviceHandlerStatesQuery(ByteValue header, UInt32Value body)
        {
            this.header = header;
            this.body = body;
        }

        public ByteValue Header
        {
            get
            {
                return this.header;
            }
            set
            {
                this.header = value;
            }
        }
        public UInt32Value Body
        {
            get
            {
                return this.body;
            }
            set
            {
                this.body = value;
            }
        }

        /// <summary>
        /// Returns false for every instance; the DefaultValue attribute does not change what the
        /// getter returns.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }

        }

        /// <summary>
        /// Returns the shared 0x0A code, which the reply returns as well.
        /// </summary>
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
                return "GetDeviceHandlerStates";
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
        /// The field order here fixes the byte layout that Read expects.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.body.Write(writer);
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
                // Header is read first because Write emitted it first.
                TypeCodes.ReadInto(reader, out this.header);
                TypeCodes.ReadInto(reader, out this.body);
                // Only reached when both reads succeed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Marks the failed read, and the bare throw then passes the original exception and
                // stack trace to the caller.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class

    [Mapping]
    internal class GetDeviceHandlerStatesReply : ReadableValue<GetDeviceHandlerStatesReply>
    {
        /// <summary>
        /// Holds the reply's only payload; the default constructor gives it a new list.
        /// </summary>
        private ItemList<MetaRecord> deviceHandlerStates;

        public const byte MessageCode = 0x0A;

        public GetDeviceHandlerStatesReply()
        {
            this.deviceHandlerStates = new ItemList<MetaRecord>();
        }

        public GetDeviceHandlerStatesReply(ItemList<MetaRecord> deviceHandlerStates)
        {
            this.deviceHandlerStates = deviceHandlerStates;
        }

        /// <summary>
        /// Gives the stored list in array form, and assigning an array replaces the list through
        /// ItemList's explicit conversion.
        /// </summary>
        public MetaRecord[] DeviceHandlerStates
        {
            get
            {
                return (MetaRecord[])this.deviceHandlerStates;
            }
            set
            {
                this.deviceHandlerStates = (ItemList<MetaRecord>)value;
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
                return "GetDeviceHandlerStates";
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
                // Writes the list as the entire reply body.
                this.deviceHandlerStates.Write(writer);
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
                TypeCodes.ReadInto(reader, out this.deviceHandlerStates);
                // Loaded is set only after ReadInto returns normally.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Faulted is set before the exception leaves Read.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
