/*
 * Defines the query and reply for message code 0x08. The query is a ByteValue header followed by a
 * UInt32Value body, and the reply is a list of GroupRecord items. Write emits the fields in
 * declaration order and Read consumes them in that same order, so the two must change together.
 * Read sets Kind to Loaded once all fields are read, or to Faulted before rethrowing a failure.
 * Port, Label, Level and Descriptor match between the two classes.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class GetTransitionErrorsQuery : ValueRecord<GetTransitionErrorsQuery>
    {
        /// <summary>
        /// Precedes body on the wire.
        /// </summary>
        private ByteValue header;

        private UInt32Value body;

        public const byte MessageCode = 0x08;

        /// <summary>
        /// Both fields get new instances so Write works on a freshly made query.
        /// </summary>
        public GetTransitionErrorsQuery()
        {
            this.header = new ByteValue();
            this.body = new UInt32Value();
        }

        /// <summary>
        /// Takes the caller's instances as they are.
        /// </summary>
        public GetTransitionErrorsQuery(ByteValue header, UInt32Value body)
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
        /// Always false, regardless of the contents.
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
        /// 0x08, the same as the reply.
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
                return "GetTransitionErrors";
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
        /// Header then body; keep this order in line with Read.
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
                // Rethrows without touching Kind, unlike Read.
                throw;
            }
        } // function

        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Same order as Write: header, then body.
                TypeCodes.ReadInto(reader, out this.header);
                TypeCodes.ReadInto(reader, out this.body);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Faulted is recorded before the original exception is rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class

    [Mapping]
    internal class GetTransitionErrorsReply : ReadableValue<GetTransitionErrorsReply>
    {
        /// <summary>
        /// The only reply field.
        /// </summary>
        private ItemList<GroupRecord> transitionErrors;

        public const byte MessageCode = 0x08;

        public GetTransitionErrorsReply()
        {
            this.transitionErrors = new ItemList<GroupRecord>();
        }

        public GetTransitionErrorsReply(ItemList<GroupRecord> transitionErrors)
        {
            this.transitionErrors = transitionErrors;
        }

        /// <summary>
        /// Gives an array view of the list in both directions through ItemList's conversions;
        /// setting it replaces the list.
        /// </summary>
        public GroupRecord[] TransitionErrors
        {
            get
            {
                return (GroupRecord[])this.transitionErrors;
            }
            set
            {
                this.transitionErrors = (ItemList<GroupRecord>)value;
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
                return "GetTransitionErrors";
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
                this.transitionErrors.Write(writer);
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
                // Loaded follows only when this read returns.
                TypeCodes.ReadInto(reader, out this.transitionErrors);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Recorded before the exception leaves Read.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
