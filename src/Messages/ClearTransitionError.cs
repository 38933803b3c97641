/*
 * Defines the query and reply for message code 0x09. Write turns each object into bytes and Read
 * rebuilds it, both handling the fields in the same order. The query holds a ByteValue header
 * followed by a UInt32Value body, and the reply holds one list of DeviceInstance items. Both
 * classes return the same code from Port and the same Label, Level and Descriptor, and these
 * shared values are what tie the two together. Read marks an object Loaded once every field is
 * consumed, or Faulted if any read throws, and then rethrows.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class ClearTransitionErrorQuery : ValueRecord<ClearTransitionErrorQuery>
    {
        /// <summary>
        /// Serialized before body, and Read relies on this order to split the incoming bytes
        /// correctly.
        /// </summary>
        private ByteValue header;

        private UInt32Value body;

        public const byte MessageCode = 0x09;

        /// <summary>
        /// Fresh instances keep Write from dereferencing null on a query built with this
        /// constructor.
        /// </summary>
        public ClearTransitionErrorQuery()
        {
            this.header = new ByteValue();
            this.body = new UInt32Value();
        }

        /// <summary>
        /// The arguments are stored as given, so a null argument makes Write throw when it reaches
        /// that field.
        /// </summary>
        public ClearTransitionErrorQuery(ByteValue header, UInt32Value body)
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
        /// Always false, whatever the fields hold; the attribute only records false as the metadata
        /// default.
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
        /// Returns MessageCode, 0x09, which is the same value the reply's Port returns.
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
                return "ClearTransitionError";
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
        /// Emits header then body. An exception is rethrown unchanged and, unlike in Read, Kind is
        /// left untouched.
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
                // Reads in the Write order, header before body; reversing them would misread both
                // fields.
                TypeCodes.ReadInto(reader, out this.header);
                TypeCodes.ReadInto(reader, out this.body);
                // Reached only after both reads return, so Loaded means the whole record was
                // consumed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Set before the rethrow, so the object records the failed read even though the
                // caller also gets the exception.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class

    [Mapping]
    internal class ClearTransitionErrorReply : ReadableValue<ClearTransitionErrorReply>
    {
        private ItemList<DeviceInstance> clearTransitionErrors;

        public const byte MessageCode = 0x09;

        public ClearTransitionErrorReply()
        {
            this.clearTransitionErrors = new ItemList<DeviceInstance>();
        }

        public ClearTransitionErrorReply(ItemList<DeviceInstance> clearTransitionErrors)
        {
            this.clearTransitionErrors = clearTransitionErrors;
        }

        /// <summary>
        /// Converts between the stored ItemList and an array through ItemList's conversions, and
        /// the setter replaces the whole stored list.
        /// </summary>
        public DeviceInstance[] ClearTransitionErrors
        {
            get
            {
                return (DeviceInstance[])this.clearTransitionErrors;
            }
            set
            {
                this.clearTransitionErrors = (ItemList<DeviceInstance>)value;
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
                return "ClearTransitionError";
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
                // This is the reply's only field, so its list is the whole payload.
                this.clearTransitionErrors.Write(writer);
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
                TypeCodes.ReadInto(reader, out this.clearTransitionErrors);
                // Set only once the list has been read without an exception.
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
