using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpProtocol
{
    /// <summary>
    /// TCP/IP Header information for incoming response from controller
    /// </summary>
    [Data]
    internal class TcpHeader : DeviceValueType
    {
        /// <summary>
        /// Four single-byte fields that make up the four-byte header at the start of each network
        /// message, in this order.
        /// </summary>
        private TU8 m_CKeyA;
        private TU8 m_CKeyB;
        private TU8 m_CType;
        private TU8 m_CVersion;

        public const UInt16 TypeId = 0x7514;


        /// <summary>
        /// Default Constructor
        /// </summary>
        public TcpHeader()
        {
            // The default header carries the key bytes 'M' and 'S' with type and version zero.
            this.m_CKeyA = new TU8((byte)'M');
            this.m_CKeyB = new TU8((byte)'S');
            this.m_CType = new TU8((byte)0);
            this.m_CVersion = new TU8((byte)0);
        }

        /// <summary>
        /// Create a TCPIP-Header
        /// </summary>
        /// <param name="m_CKeyA"></param>
        /// <param name="m_CKeyB"></param>
        /// <param name="m_CType"></param>
        /// <param name="m_CVersion"></param>
        public TcpHeader(TU8 m_CKeyA, TU8 m_CKeyB, TU8 m_CType, TU8 m_CVersion)
        {
            this.m_CKeyA = m_CKeyA;
            this.m_CKeyB = m_CKeyB;
            this.m_CType = m_CType;
            this.m_CVersion = m_CVersion;
        }

        #region Properties

        /// <summary>
        /// ckey_A = M, protocol identifier
        /// </summary>
        public TU8 M_CKeyA
        {
            get { return m_CKeyA; }
            set { m_CKeyA = value; }
        }

        /// <summary>
        /// ckey_B = S, protocol identifier
        /// </summary>
        public TU8 M_CKeyB
        {
            get { return m_CKeyB; }
            set { m_CKeyB = value; }
        }

        /// <summary>
        /// ctype = 0, protocol type
        /// </summary>
        public TU8 M_CType
        {
            get { return m_CType; }
            set { m_CType = value; }
        }

        /// <summary>
        /// cversion = 0, protocol library and version
        /// </summary>
        public TU8 M_CVersion
        {
            get { return m_CVersion; }
            set { m_CVersion = value; }
        }

        /// <summary>
        /// Get the Type Id
        /// </summary>
        public override ushort Type_Id { get { return TypeId; } }

        #endregion Properties

        /// <summary>
        /// Integer hash code for this structure.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Every header hashes to the same value, so hashing stays consistent with Equals
            // whatever the fields hold.
            return 0;
        }

        /// <summary>
        /// Checks if structures are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Two headers are equal when all four bytes match; any other type is compared by the
            // base class.
            if (obj == null)
                return false;
            else if (obj.GetType() != typeof(TcpHeader))
                return base.Equals(obj);

            TcpHeader other = (TcpHeader)obj;

            if (!this.m_CKeyA.Equals(other.m_CKeyA))
                return false;
            if (!this.m_CKeyB.Equals(other.m_CKeyB))
                return false;
            if (!this.m_CType.Equals(other.m_CType))
                return false;
            if (!this.m_CVersion.Equals(other.m_CVersion))
                return false;

            return true;
        }

        /// <summary>
        /// Equal operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(TcpHeader a, TcpHeader b)
        {
            // Lets two null headers compare equal and a null one compare unequal to a real one
            // without a null dereference.
            if (object.ReferenceEquals(a, null))
                return object.ReferenceEquals(b, null);
            return a.Equals(b);
        }

        /// <summary>
        /// Not equal operator
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(TcpHeader a, TcpHeader b)
        {
            return !(a == b);
        }

        #region Byte Ordering

        /// <summary>
        /// Format an XNP Structure and send bytes to device
        /// </summary>
        /// <param name="writer"></param>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            // The write order must match the read order in ParseBinaryStream, since the fields are
            // written one byte each with no separators.
            this.m_CKeyA.ToBinaryStream(writer);
            this.m_CKeyB.ToBinaryStream(writer);
            this.m_CType.ToBinaryStream(writer);
            this.m_CVersion.ToBinaryStream(writer);
        }
             

        /// <summary>
        /// Sets the properties of this structure based on a byte stream array received from the device.
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="count"></param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Reads exactly four bytes in the same order as they are written; count is not used.
            try
            {
                Globals.UnPack(reader, out this.m_CKeyA);
                Globals.UnPack(reader, out this.m_CKeyB);
                Globals.UnPack(reader, out this.m_CType);
                Globals.UnPack(reader, out this.m_CVersion);

                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the header as failed before rethrowing, so a partly parsed header is not
                // taken as complete.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Byte Ordering
    }
}
