/*
 * Defines the query and reply for message code 0x0C. The query extends the header-and-body layout
 * of the 0x08 to 0x0A queries with two PowerState values, current then previous. These values go
 * through SerializableObject rather than a Write method of their own. The reply returns a list of
 * StateTransitionResult items. Write and Read handle fields in the same order; Read sets Kind to
 * Loaded after the last field or to Faulted before rethrowing a failure, and both classes return
 * Descriptor 34.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class VerifyDeviceStatesQuery : ValueRecord<VerifyDeviceStatesQuery>
    {
        private ByteValue header;

        private UInt32Value body;

        /// <summary>
        /// Written after body, with the current state first and the previous state second.
        /// </summary>
        private PowerState currentState;
        private PowerState previousState;

        public const byte MessageCode = 0x0C;

        /// <summary>
        /// Both states default to PowerState.None, and header and body start as fresh values.
        /// </summary>
        public VerifyDeviceStatesQuery()
        {
            this.header = new ByteValue();
            this.body = new UInt32Value();
            this.currentState = PowerState.None;
            // Assigns the same field as this.previousState, since no local or parameter hides it.
            previousState = PowerState.None;
        }

        /// <summary>
        /// Stores all four arguments as given; header and body are not checked for null.
        /// </summary>
        public VerifyDeviceStatesQuery(ByteValue header, UInt32Value body, PowerState currentState, PowerState previousState)
        {
            this.header = header;
            this.body = body;
            this.currentState = currentState;
            this.previousState = previousState;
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
        public PowerState CurrentState
        {
            get
            {
                return this.currentState;
            }
            set
            {
                this.currentState = value;
            }
        }
        public PowerState PreviousState
        {
            get
            {
                return this.previousState;
            }
            set
            {
                this.previousState = value;
            }
        }

        /// <summary>
        /// Always false, even when both states are PowerState.None.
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
                return "VerifyDeviceStates";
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
        /// Returns 34 in both the query and the reply, where the 0x06 to 0x0B messages return 2.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)34;
            }

        }

        /// <summary>
        /// Writes header, body, current state and then previous state; Read expects this exact
        /// order.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.header.Write(writer);
                this.body.Write(writer);
                // The enum values are written through SerializableObject's generic helper, not
                // through a Write method on the field.
                SerializableObject.WriteObject<PowerState>(this.currentState, writer);
                SerializableObject.WriteObject<PowerState>(this.previousState, writer);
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
                TypeCodes.ReadInto(reader, out this.header);
                TypeCodes.ReadInto(reader, out this.body);
                // The cast converts ReadObject's result; a failure here is caught like any other
                // read and marks the query Faulted.
                this.currentState = (PowerState)SerializableObject.ReadObject<PowerState>(reader);
                // Read after currentState; swapping these two lines would silently exchange the
                // states, since both have the same type.
                this.previousState = (PowerState)SerializableObject.ReadObject<PowerState>(reader);
                // Reached only when all four fields have been read.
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
    internal class VerifyDeviceStatesReply : ReadableValue<VerifyDeviceStatesReply>
    {
        /// <summary>
        /// The reply's only field, which starts as a new list by default.
        /// </summary>
        private ItemList<StateTransitionResult> deviceStates;

        public const byte MessageCode = 0x0C;

        public VerifyDeviceStatesReply()
        {
            this.deviceStates = new ItemList<StateTransitionResult>();
        }

        public VerifyDeviceStatesReply(ItemList<StateTransitionResult> deviceStates)
        {
            this.deviceStates = deviceStates;
        }

        /// <summary>
        /// Gives an array view of the list, and the setter replaces the list through ItemList's
        /// conversion.
        /// </summary>
        public StateTransitionResult[] DeviceStates
        {
            get
            {
                return (StateTransitionResult[])this.deviceStates;
            }
            set
            {
                this.deviceStates = (ItemList<StateTransitionResult>)value;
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
                return "VerifyDeviceStates";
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
                return (UInt16Value)34;
            }

        }

        public override void Write(BinaryWriter writer)
        {
            try
            {
                // The list is the entire reply body.
                this.deviceStates.Write(writer);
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
                TypeCodes.ReadInto(reader, out this.deviceStates);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Faulted is set before the exception is rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        } // function
    } // class
}
