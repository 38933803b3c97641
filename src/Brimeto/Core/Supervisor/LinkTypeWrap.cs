using System;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Carries only a link type; it is the smallest serialisable form of a LinkTypes value.
    /// </summary>
    [global::Brimeto.Types.Data]
    internal class LinkTypeWrap : Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Must match the value returned by Type_Id (0xFF09 is 65289).
        /// </summary>
        public const ushort TypeId = 0xFF09;

        LinkTypes i;

        /// <summary>
        /// This constructor has the logic to set the default value of Linktypeinstance type.
        /// </summary>
        public LinkTypeWrap()
        {
            // Starts as Invalid so that an unset link type can be told apart from a real one.
            i = LinkTypes.Invalid;
        }

        /// <summary>
        /// This method you can set the LinkType value of Linktypeinstance type.
        /// </summary>
        /// <param name="type">LinkTypes value.</param>
        public LinkTypeWrap(LinkTypes type)
        {
            i = type;
        }

        /// <summary>
        /// Link type between the TAP and the radio.
        /// </summary>
        public LinkTypes Type
        {
            get
            {
                return i;
            }

            set
            {
                i = value;
            }
        }

        /// <summary>
        /// The 16 bit value that identifies the object type
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 65289;
            }
        }

        /// <summary>
        /// Default Hash Code
        /// </summary>
        /// <returns>0</returns>
        public override int GetHashCode()
        {
            // Every instance hashes to 0, which agrees with the value-based Equals but puts all
            // instances in one hash bucket.
            return 0;
        }

        /// <summary>
        /// This method will compare objects
        /// </summary>
        /// <param name="obj">object instance</param>
        /// <returns>boolean result</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // An object of any other type, including a subclass, falls back to the base
            // comparison.
            if (!(obj.GetType() == typeof(LinkTypeWrap)))
            {
                return base.Equals(obj);
            }
            else
            {
                LinkTypeWrap tmp = ((LinkTypeWrap)(obj));
                if (!(i.Equals(tmp.i)))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// This override == operator value for class LinkTypeWrap.
        /// </summary>
        /// <param name="a">First Instance of LinkTypeWrap</param>
        /// <param name="b">Seccond Instance of LinkTypeWrap</param>
        /// <returns>Boolean value</returns>
        public static bool operator == (LinkTypeWrap a, LinkTypeWrap b)
        {
            // The casts to object avoid calling this operator again; when either side is null the
            // result is true only if both are null.
            if (((object)(a)) == null || ((object)(b)) == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }

        /// <summary>
        /// This override != operator value for class LinkTypeWrap.
        /// </summary>
        /// <param name="a">First Instance of LinkTypeWrap</param>
        /// <param name="b">Seccond Instance of LinkTypeWrap</param>
        /// <returns>Boolean value</returns>
        public static bool operator != (LinkTypeWrap a, LinkTypeWrap b)
        {
            if (((object)(a)) == null || ((object)(b)) == null)
                return !Object.Equals(a, b);

            return !(a.Equals(b));
        }

        /// <summary>
        /// This method will serialize the instance values into given binaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter</param>
        public override void ToBinaryStream(global::System.IO.BinaryWriter writer)
        {
            try
            {
                // The enum is written through WriteEnum, and ReadEnum in ParseBinaryStream must
                // read back the same encoding.
                global::Brimeto.Types.Devices.CalrivoSerializeRoot.WriteEnum<LinkTypes>(i, writer);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This method will un serialize the values from given binaryreader and constructs the instance
        /// </summary>
        /// <param name="reader">BinaryReader</param>
        /// <param name="count">int</param>
        public override void ParseBinaryStream(global::System.IO.BinaryReader reader, int count)
        {
            try
            {
                i = ((LinkTypes)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader)));
                Parsed = Types.ParsedStatus.Complete;
            }
            catch (global::System.Exception)
            {
                // Parsed is marked Failed before rethrowing so callers can see that the read did
                // not finish.
                Parsed = Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
