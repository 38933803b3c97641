using System;

namespace Brimeto.Core.Supervisor
{
    /// <summary>
    /// Describes the link between the host and the radio, with the adapter name and description
    /// needed when a serial to USB adapter is in use.
    /// </summary>
    [global::Brimeto.Types.Data]
    internal class LinkTypeInstance : Types.Devices.DeviceValueType
    {
        /// <summary>
        /// Must match the value returned by Type_Id (0xFF0A is 65290).
        /// </summary>
        public const ushort TypeId = 0xFF0A;

        LinkTypes i;

        Types.TStringW dn;

        Types.TStringW dp;

        /// <summary>
        /// This is a default constructor
        /// </summary>
        public LinkTypeInstance()
        {
            // Starts as Invalid so that an unset link type can be told apart from a real one.
            i = LinkTypes.Invalid;
            this.dn = new Types.TStringW();
            this.dp = new Types.TStringW();
        }

        /// <summary>
        /// This constructor has the logic to Set the LinkTypeInstance class's variables
        /// </summary>
        /// <param name="type">LinkTypes</param>
        /// <param name="adapterName">string</param>
        /// <param name="adapterDescription">string</param>
        public LinkTypeInstance(LinkTypes type, Types.TStringW adapterName, Types.TStringW adapterDescription)
        {
            i = type;
            this.dn = adapterName;
            dp = adapterDescription;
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
        /// The link adapter name. This is used when a serial to usb link is required.
        /// </summary>
        public Types.TStringW AdapterName
        {
            get
            {
                return dn;
            }

            set
            {
                dn = value;
            }
        }

        /// <summary>
        /// The link adapter description. 
        /// </summary>
        public Types.TStringW AdapterDescription
        {
            get
            {
                return dp;
            }

            set
            {
                dp = value;
            }
        }

        /// <summary>
        /// The 16 bit value that identifies the object type
        /// </summary>
        public override ushort Type_Id
        {
            get
            {
                return 65290;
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
            if (!(obj.GetType() == typeof(LinkTypeInstance)))
            {
                return base.Equals(obj);
            }
            else
            {
                LinkTypeInstance tmp = ((LinkTypeInstance)(obj));
                if (!(i.Equals(tmp.i)))
                {
                    return false;
                }

                // The adapter strings are compared with their own Equals, so the result depends on
                // how TStringW defines equality.
                if (!(dn.Equals(tmp.dn)))
                {
                    return false;
                }

                if (!(dp.Equals(tmp.dp)))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// This override == operator value for class LinkTypeInstance.
        /// </summary>
        /// <param name="a">First Instance of LinkTypeInstance</param>
        /// <param name="b">Seccond Instance of LinkTypeInstance</param>
        /// <returns>Boolean value</returns>
        public static bool operator == (LinkTypeInstance a, LinkTypeInstance b)
        {
            // The casts to object avoid calling this operator again; when either side is null the
            // result is true only if both are null.
            if (((object)(a)) == null || ((object)(b)) == null)
                return Object.Equals(a, b);

            return a.Equals(b);
        }

        /// <summary>
        /// This override != operator value for class LinkTypeInstance.
        /// </summary>
        /// <param name="a">First Instance of LinkTypeInstance</param>
        /// <param name="b">Seccond Instance of LinkTypeInstance</param>
        /// <returns>Boolean value</returns>
        public static bool operator != (LinkTypeInstance a, LinkTypeInstance b)
        {
            if (((object)(a)) == null || ((object)(b)) == null)
                return !Object.Equals(a, b);

            return !(a.Equals(b));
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
                // The stream order is the link type, then the adapter name, then the adapter
                // description; any writer of this type must produce the same order.
                i = ((LinkTypes)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader)));
                global::Brimeto.Types.Globals.UnPack(reader, out dn);
                global::Brimeto.Types.Globals.UnPack(reader, out dp);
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
