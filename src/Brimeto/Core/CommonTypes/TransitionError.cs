/*
 * Holds one failed state transition as an error text plus the from and to state values, and reads
 * it from a binary stream. ParseBinaryStream fills the error text first and then the two states,
 * each through Globals.UnPack, and sets Parsed to Complete, or to Failed before rethrowing when a
 * read throws. Equality compares the same three fields in that order, and every instance hashes to
 * 0.
 */
using System;
using System.IO;

using Brimeto.Core;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// Type_Id reports the TypeId constant 67. A new instance starts with an empty string and two
    /// empty state values rather than nulls.
    /// </summary>
    [Data()]
    internal class TransitionError : DeviceValueType
    {

        TStringA errorInfoInTransition;


        TU8 fromStateOfTransition;


        TU8 toStateOfTransition;

        public const ushort TypeId = 67;

        public TransitionError()
        {
            errorInfoInTransition = new TStringA();
            fromStateOfTransition = new TU8();
            toStateOfTransition = new TU8();
        }

        /// <summary>
        /// Keeps the three given objects as they are, with no checks that the two states differ.
        /// </summary>
        public TransitionError(TStringA errorInfo, TU8 fromState, TU8 toState)
        {
            errorInfoInTransition = errorInfo;
            fromStateOfTransition = fromState;
            toStateOfTransition = toState;
        }
    
        public TStringA ErrorInfo
        {
            get { return this.errorInfoInTransition; }
            set { this.errorInfoInTransition = value; }
        }

        public TU8 FromState
        {
            get { return this.fromStateOfTransition; }
            set { this.fromStateOfTransition = value; }
        }

        public TU8 ToState
        {
            get { return this.toStateOfTransition; }
            set { this.toStateOfTransition = value; }
        }

        public override UInt16 Type_Id { get { return TypeId; } }
        
        /// <summary>
        /// A constant hash stays consistent with the field comparison in Equals but gives every
        /// instance the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                // Only an exact TransitionError is compared field by field; other types,
                // subclasses included, go to base.Equals. The error text is checked first, and the
                // first mismatch returns false.
                if (obj.GetType() == typeof(TransitionError))
                {
                    TransitionError compare = (TransitionError)obj;
                    if (!this.errorInfoInTransition.Equals((object)compare.errorInfoInTransition))
                    {
                        return false; 
                    }
                    if (!this.fromStateOfTransition.Equals((object)compare.fromStateOfTransition))
                    {
                        return false; 
                    }
                    if (!this.toStateOfTransition.Equals((object)compare.toStateOfTransition))
                    {
                        return false; 
                    }
                    return true;
                }
                else
                {
                    return base.Equals(obj);
                }
            }
        }

        public static bool operator ==(TransitionError a, TransitionError b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // Only reached when both sides are non-null, distinct instances, so the operator gives
            // the same answer as Equals.
            return a.Equals(b);
        }

        public static bool operator !=(TransitionError a, TransitionError b)
        {
            return !(a == b);
        }


        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The error text is read before the two state values, so the stream must carry the
                // string first; swapping these calls changes the layout this type accepts.
                Globals.UnPack(reader, out this.errorInfoInTransition);
                Globals.UnPack(reader, out this.fromStateOfTransition);
                Globals.UnPack(reader, out this.toStateOfTransition);
                
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Parsed records the failure before the exception is passed on, and any field
                // already unpacked keeps its new value.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
    
}
