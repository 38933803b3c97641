/*
 * Carries the result of a power-state request as a device value type with id 0xFE03: a
 * DevicePowerState, a RequestStatus and a nested GenericError. ToBinaryStream writes the two enums
 * through CalrivoSerializeRoot and then lets GenericError write itself. ParseBinaryStream reads
 * the same three values back in the same order and records the outcome in Parsed. Equality
 * compares all three fields, and the == and != operators route through Equals after handling null.
 */
using System;
using System.IO;
using Brimeto.Core.XnpProtocol;
using Brimeto.Core.XnpInternal;

using Brimeto.Types;
using Brimeto.Types.Utils;
using Brimeto.Types.Devices;


namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    ///	Data for MessageType StateTransitionResult
    /// </summary>
    [Data]
    class StateTransitionResult : DeviceValueType
    {
        /// <summary>
        /// ValueTypeID of StateTransitionResult
        /// </summary>
        public new const ushort TypeId = 0xFE03;    //65027

        /// <summary>
        /// Constructor for StateTransitionResult
        /// </summary>		
        public StateTransitionResult()
        {
            // The defaults give a new instance a full set of values: no power state, an Ok status
            // and a fresh GenericError, so ToBinaryStream can call GenericError.ToBinaryStream on
            // it right away.
            StateId = DevicePowerState.None;

            RequestStatus = Brimeto.Core.XnpProtocol.RequestStatus.Ok;

            GenericError = new GenericError();
        }

        /// <summary>
        /// Constructor for StateTransitionResult with parameter
        /// </summary>				
        public StateTransitionResult(DevicePowerState stateId, RequestStatus requestStatus, GenericError genericError)
        {
            // Arguments are stored as given, and genericError is kept by reference; it needs to be
            // non-null because Equals and ToBinaryStream call methods on it.
            this.StateId = stateId;

            this.RequestStatus = requestStatus;

            this.GenericError = genericError;
        }
        //--------------------------------------------------------------
        // Fields:       StateId
        // Type:         DevicePowerState
        //--------------------------------------------------------------
        private DevicePowerState _StateId;
        /// <summary>
        /// get/set for StateId
        /// </summary>
        public DevicePowerState StateId
        {
            get
            {
                return _StateId;
            }
            set
            {
                _StateId = value;
            }
        }

        //--------------------------------------------------------------
        // Fields:       RequestStatus
        // Type:         RequestStatus
        //--------------------------------------------------------------
        private RequestStatus _RequestStatus;
        /// <summary>
        /// get/set for RequestStatus
        /// </summary>
        public RequestStatus RequestStatus
        {
            get
            {
                return _RequestStatus;
            }
            set
            {
                _RequestStatus = value;
            }
        }

        //--------------------------------------------------------------
        // Fields:       GenericError
        // Type:         GenericError
        //--------------------------------------------------------------
        private GenericError _GenericError;
        /// <summary>
        /// get/set for GenericError
        /// </summary>
        public GenericError GenericError
        {
            get
            {
                return _GenericError;
            }
            set
            {
                _GenericError = value;
            }
        }

        /// <summary>
        /// Gets the ValueTypeId of StateTransitionResult
        /// </summary>
        /// <returns>ushort containing value type id of StateTransitionResult</returns>
		public override ushort Type_Id
        {
            get
            {

                // Returns the class constant 0xFE03, so a caller holding this object as a
                // DeviceValueType still gets this type's id, which the new const alone would not
                // give through a base reference.
                return TypeId;
            }
        }

        /// <summary>
        /// Override of GetHashCode for StateTransitionResult
        /// </summary>		
        public override int GetHashCode()
        {
            // Every instance hashes to 0. This stays consistent with Equals whatever the field
            // values are, but all instances share one hash bucket.
            return 0;
        }

        /// <summary>
        /// Override of Equals for StateTransitionResult
        /// </summary>		
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;

            // If obj is any other type, including a subclass, the comparison falls back to
            // base.Equals instead of comparing fields.
            if (obj.GetType() != typeof(StateTransitionResult))
                return base.Equals(obj);

            StateTransitionResult a = (StateTransitionResult)obj;

            // Fields are checked in declaration order and the first mismatch returns false;
            // GenericError is compared through its own Equals.
            if (!this._StateId.Equals(a._StateId))
                return false;


            if (!this._RequestStatus.Equals(a._RequestStatus))
                return false;


            if (!this._GenericError.Equals(a._GenericError))
                return false;

            return true;
        }

        /// <summary>
        /// Override of == operator for StateTransitionResult
        /// </summary>		
        public static bool operator ==(StateTransitionResult a, StateTransitionResult b)
        {
            //checks for null
            if (ReferenceEquals(a, null))
            {
                // Two nulls are equal, and a null left side never equals a non-null right side. A
                // non-null left side delegates to Equals, which returns false for a null argument.
                return ReferenceEquals(b, null);
            }

            return a.Equals(b);
        }

        /// <summary>
        /// Override of != operator for StateTransitionResult
        /// </summary>		
        public static bool operator !=(StateTransitionResult a, StateTransitionResult b)
        {
            return !(a == b);
        }

        /// <summary>
        /// To serialize from StateTransitionResult to stream
        /// </summary>		
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {

                // The write order StateId, RequestStatus, GenericError is the wire layout, and
                // ParseBinaryStream has to read the fields in exactly this order.
                CalrivoSerializeRoot.WriteEnum<DevicePowerState>(this.StateId, writer);



                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.XnpProtocol.RequestStatus>(this.RequestStatus, writer);



                this.GenericError.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                // Any exception reaches the caller unchanged.
                throw;
            }

        }

        /// <summary>
        /// To de-serialize to StateTransitionResult from stream
        /// </summary>		
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {


                this.StateId = CalrivoSerializeRoot.ReadEnum<DevicePowerState>(reader);


                this.RequestStatus = CalrivoSerializeRoot.ReadEnum<Brimeto.Core.XnpProtocol.RequestStatus>(reader);


                // UnPack fills the backing field directly, and the setter then reassigns the same
                // value.
                Globals.UnPack(reader, out this._GenericError);
                this.GenericError = this._GenericError;
                // Parsed becomes Complete only after all three fields have been read.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // On failure Parsed is set to Failed before the rethrow. Fields read before the
                // failure keep their new values, so the object can be left partly updated.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
