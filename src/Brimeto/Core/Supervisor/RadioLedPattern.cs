using System;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Gives the LED blink pattern, as a sequence of cycle duties, for one radio state on one link
    /// type.
    /// </summary>
    [global::Brimeto.Types.Data]
    internal class RadioLedPattern : Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Must match the value returned by Type_Id (0xFF0B is 65291).
        /// </summary>
        public const ushort TypeId = 0xFF0B;

        StateId dq;

        LinkTypes dr;

        Types.TArray<LedCycleDuty> ds;

        /// <summary>
        /// This is a default constructor of Radio state led pattern.
        /// </summary>
        public RadioLedPattern()
        {
            // Defaults to None and Invalid, so an empty instance matches no real state or radio.
            this.dq = StateId.None;
            dr = LinkTypes.Invalid;
            this.ds = new Types.TArray<LedCycleDuty>();
        }
    
        /// <summary>
        /// This constructor has the logic to setting value in Radio state led pattern.
        /// </summary>
        /// <param name="state">StateId value.</param>
        /// <param name="radio">LinkTypes value.</param>
        /// <param name="pattern">TArray of LedCycleDuty value.</param>
        public RadioLedPattern(StateId state, LinkTypes radio, Types.TArray<LedCycleDuty> pattern)
        {
            this.dq = state;
            dr = radio;
            this.ds = pattern;
        }

        /// <summary>
        /// Radio state.
        /// </summary>
        public StateId State
        {
            get
            {
                return dq;
            }

            set
            {
                dq = value;
            }
        }

        /// <summary>
        /// Target radio.
        /// </summary>
        public LinkTypes Radio
        {
            get
            {
                return dr;
            }

            set
            {
                dr = value;
            }
        }

        /// <summary>
        /// Cycle duties.
        /// </summary>
        public LedCycleDuty[] Pattern
        {
            get
            {
                // Converts the wrapped TArray to a plain array on every read, so callers work with
                // the result of the conversion rather than with the field itself.
                return (LedCycleDuty[])ds;
            }

            set
            {
                ds = (Types.TArray<LedCycleDuty>)value;
            }
        }

        /// <summary>
        /// The 16 bit value that identifies the object type
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 65291;
            }
        }

        /// <summary>
        /// Getting HasCode.
        /// </summary>
        /// <returns>Integer hascode.</returns>
        public override int GetHashCode()
        {
            // Every instance hashes to 0, which agrees with the value-based Equals but puts all
            // instances in one hash bucket.
            return 0;
        }

        /// <summary>
        /// This method you can get compare the objects.
        /// </summary>
        /// <param name="obj">Object instance.</param>
        /// <returns>true or false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An object of any other type, including a subclass, falls back to the base
            // comparison.
            if (!(obj.GetType() == typeof(RadioLedPattern)))
            {
                return base.Equals(obj);
            }
            else
            {
                RadioLedPattern tmp = ((RadioLedPattern)(obj));
                if (!(dq.Equals(tmp.dq)))
                {
                    return false;
                }

                if (!(dr.Equals(tmp.dr)))
                {
                    return false;
                }

                // The pattern is compared through TArray.Equals, so whether element order matters
                // depends on that type.
                if (!(ds.Equals(tmp.ds)))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// This override == operator value for class RadioLedPattern.
        /// </summary>
        /// <param name="a">First Instance of Radio LedPattern</param>
        /// <param name="b">Seccond Instance of Radio LedPattern</param>
        /// <returns>Boolean value</returns>
        public static bool operator == (RadioLedPattern a, RadioLedPattern b)
        {
            // The casts to object avoid calling this operator again; when either side is null the
            // result is true only if both are null.
            if (((object)(a)) == null || ((object)(b)) == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }

        /// <summary>
        /// This override != operator value for class RadioLedPattern.
        /// </summary>
        /// <param name="a">First Instance of Radio LedPattern</param>
        /// <param name="b">Seccond Instance of Radio LedPattern</param>
        /// <returns>Boolean value</returns>
        public static bool operator != (RadioLedPattern a, RadioLedPattern b)
        {
            if (((object)(a)) == null || ((object)(b)) == null)
                return !Object.Equals(a, b);

            return !(a.Equals(b));
        }

        /// <summary>
        /// This method you can serialize the instance values into given binaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter</param>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The write order is the state, then the radio, then the pattern;
                // ParseBinaryStream reads the same order, so the two must change together.
                global::Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<StateId>(dq, writer);
                global::Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<LinkTypes>(dr, writer);
                ds.ToBinaryStream(writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This method reads the instance values from given binaryReader
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        /// <param name="count">int</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                dq = ((StateId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<StateId>(reader)));
                dr = ((LinkTypes)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader)));
                // The count argument is not used; the array reads its own length from the stream.
                global::Brimeto.Types.Globals.UnPack(reader, out ds);
                Parsed = Types.ParsedStatus.Complete;
            }
            catch (global::System.Exception)
            {
                // Parsed is marked Failed before rethrowing, so fields read before the error stay
                // as they were read.
                Parsed = Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
