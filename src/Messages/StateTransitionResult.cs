using System;
using System.IO;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
    using System;
    using System.IO;
    using Brimeto.Core.XnpProtocol;

    // XNP Packet [0xFE03]
    [Brimeto.Types.Data]
    internal class StateTransitionResult : SerializableValue
    {
        #region Fields (4)

        /// <summary>
        /// 65027 is 0xFE03, matching the header comment and the value returned by TypeId.
        /// </summary>
        public const ushort RecordCode = 65027;
        private PowerState device;
        private RequestStatus status;
        private SnapshotMessage error;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Constructs a packet with default data
        /// </summary>
        public StateTransitionResult()
        {
            // Defaults are the first listed power state, an Ok status and an empty message, so a
            // fresh reply reports success until read or set.
            this.device = PowerState.None;
            this.status = RequestStatus.Ok;
            this.error = new SnapshotMessage();
        }

        /// <summary>
        /// Constructs a packet with data specified by parameters
        /// </summary>
        public StateTransitionResult(PowerState device, RequestStatus status, SnapshotMessage error)
        {
            this.device = device;
            this.status = status;
            this.error = error;
        }

        #endregion Constructors

        #region Properties (4)

        public PowerState Device
        {
            get
            {
                return this.device;
            }

            set
            {
                this.device = value;
            }
        }

        public RequestStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }

        public SnapshotMessage Error
        {
            get
            {
                return this.error;
            }

            set
            {
                this.error = value;
            }
        }

        /// <summary>
        /// Gets the Packet Id (Message Code) for this Packet
        /// </summary>
        public override ushort TypeId
        {
            get
            {
                return RecordCode;
            }
        }

        #endregion Properties

        #region Methods (6)

        // Public Methods (6) 

        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode()
        {
            // A constant hash keeps the hash-equals rule for any field values, at the cost of
            // every record landing in one bucket.
            return 0;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current
        /// object.
        /// </summary>
        /// <param name="obj">The object to compare with the current
        /// object.</param>
        /// <returns><b>true</b> if the specified object is equal to the
        /// current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only an exact StateTransitionResult gets the field-by-field comparison; other types go to
            // the base comparison.
            if (obj.GetType() != typeof(StateTransitionResult))
            {
                return base.Equals(obj);
            }

            StateTransitionResult other = (StateTransitionResult)obj;
            if (!this.device.Equals(other.device))
            {
                return false;
            }

            if (!this.status.Equals(other.status))
            {
                return false;
            }

            // The error message must be non-null on this side; both constructors may leave it null
            // if null is passed in.
            if (!this.error.Equals(other.error))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns><b>true</b> if the objects match, otherwise <b>false</b>.</returns>
        public static bool operator ==(StateTransitionResult left, StateTransitionResult right)
        {
            // Both null is equal, left null alone is unequal, otherwise the decision is left to
            // Equals.
            if ((object)left == null)
            {
                if ((object)right == null)
                {
                    return true;
                }
            }

            if ((object)left == null)
            {
                return false;
            }

            return left.Equals(right);
        }

        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="left">First object.</param>
        /// <param name="right">Second object.</param>
        /// <returns><b>true</b> if the objects do not match, otherwise <b>false</b>.</returns>
        public static bool operator !=(StateTransitionResult left, StateTransitionResult right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Writes the packet to the specified stream
        /// </summary>
        /// <param name="writer">Binary writer for output</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                // Device and status are written as whole enum values through the generic writer,
                // while the message writes itself; Read must use the same pair of calls in the
                // same order.
                SerializableObject.WriteObject<PowerState>(this.device, writer);
                SerializableObject.WriteObject<RequestStatus>(this.status, writer);
                this.error.Write(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads the packet from the specified stream
        /// </summary>
        /// <param name="reader">Binary reader for input</param>
        /// <param name="length">Length of data in packet specified by packet 
        /// header</param>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // The cast is needed because ReadObject returns an object-typed value for the
                // enum.
                this.device = (PowerState)SerializableObject.ReadObject<PowerState>(reader);
                this.status = (RequestStatus)SerializableObject.ReadObject<RequestStatus>(reader);
                TypeCodes.ReadInto(reader, out this.error);
                // Marked Loaded only after the message has been read as well; any exception before
                // this leaves the catch to set Faulted.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Device or status may already be overwritten when the message read fails.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion Methods
    }
}
