/*
 * Holds an XNP package header and converts it to and from a binary stream. Its fields are core
 * version, package type, destination and source addresses, package size, counter and checksum.
 * ToBinaryStream and ParseBinaryStream walk these fields in the same order, so a header written by
 * one can be read back by the other. Equality compares all seven fields, and the == and !=
 * operators go through Equals after handling null operands. Parsing records its success or failure
 * in Parsed.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpProtocol
{
    [Data]
    internal class XnpHeader : DeviceValueType
    {
        /// <summary>
        /// These are explicit backing fields so that ParseBinaryStream can pass them as out
        /// arguments to Globals.UnPack, which C# does not allow for properties.
        /// </summary>
        private TU8 _coreVersion;
        private PackageType _type;
        private TU16 _toAddress;
        private TU16 _fromAddress;
        private TU16 _packageSize;
        private TU16 _counter;
        private TU32 _checksum;

        /// <summary>
        /// Sets every numeric field to zero and the package type to Xnp, so a default header has no
        /// null field.
        /// </summary>
        public XnpHeader()
        {
            CoreVersion = new TU8(0);
            Type = PackageType.Xnp;
            ToAddress = new TU16(0);
            FromAddress = new TU16(0);
            PackageSize = new TU16(0);
            Counter = new TU16(0);
            Checksum = new TU32(0u);
        }

        public XnpHeader(TU8 coreVersion, PackageType type, TU16 toAddress, TU16 fromAddress, TU16 packageSize,
            TU16 counter, TU32 checksum)
        {
            CoreVersion = coreVersion;
            Type = type;
            ToAddress = toAddress;
            FromAddress = fromAddress;
            PackageSize = packageSize;
            Counter = counter;
            Checksum = checksum;
        }

        public TU8 CoreVersion
        {
            get { return _coreVersion; }
            set { _coreVersion = value; }
        }

        public PackageType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public TU16 ToAddress
        {
            get { return _toAddress; }
            set { _toAddress = value; }
        }

        public TU16 FromAddress
        {
            get { return _fromAddress; }
            set { _fromAddress = value; }
        }

        public TU16 PackageSize
        {
            get { return _packageSize; }
            set { _packageSize = value; }
        }

        public TU16 Counter
        {
            get { return _counter; }
            set { _counter = value; }
        }

        public TU32 Checksum
        {
            get { return _checksum; }
            set { _checksum = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        ///     Type_Id for this type.
        /// </summary>
        public const ushort TypeId = 5299;

        #region Equals And HashCode

        /// <summary>
        /// Returns the same value for every instance, which keeps it consistent with Equals:
        /// headers that compare equal always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return 0;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // An object that is not exactly an XnpHeader, a subclass instance included, goes to
            // the base class comparison instead of the field checks below.
            if (obj.GetType() != typeof (XnpHeader)) return base.Equals(obj);
            XnpHeader other = (XnpHeader) obj;
            if (!CoreVersion.Equals(other.CoreVersion)) return false;
            if (!Type.Equals(other.Type)) return false;
            if (!ToAddress.Equals(other.ToAddress)) return false;
            if (!FromAddress.Equals(other.FromAddress)) return false;
            if (!PackageSize.Equals(other.PackageSize)) return false;
            if (!Counter.Equals(other.Counter)) return false;
            if (!Checksum.Equals(other.Checksum)) return false;

            return true;
        }

        public static bool operator ==(XnpHeader a, XnpHeader b)
        {
            // The casts to object keep this check from calling the operator again. Two nulls are
            // equal and a null left side is unequal; otherwise Equals returns false for a null
            // right side.
            if (((object) a == null) && ((object) b == null)) return true;
            if ((object) a == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(XnpHeader a, XnpHeader b)
        {
            return !(a == b);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The write order is the wire layout and must stay in step with ParseBinaryStream, so
        /// adding, removing or reordering a field here needs the same change there. Enums go
        /// through CalrivoSerializeRoot.WriteEnum, and exceptions reach the caller unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                CoreVersion.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<PackageType>(Type, writer);
                ToAddress.ToBinaryStream(writer);
                FromAddress.ToBinaryStream(writer);
                PackageSize.ToBinaryStream(writer);
                Counter.ToBinaryStream(writer);
                Checksum.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        ///     Parses from a binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Reads straight into the backing fields in the order ToBinaryStream writes them.
                // The package type is the only field set through its property, because ReadEnum
                // returns a value to be cast.
                Globals.UnPack(reader, out _coreVersion);
                Type = (PackageType) CalrivoSerializeRoot.ReadEnum<PackageType>(reader);
                Globals.UnPack(reader, out _toAddress);
                Globals.UnPack(reader, out _fromAddress);
                Globals.UnPack(reader, out _packageSize);
                Globals.UnPack(reader, out _counter);
                Globals.UnPack(reader, out _checksum);
                // This is marked complete only after all seven fields have been read, so a partial
                // read never reports success.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception e)
            {
                // Any read error marks the header failed before the exception is rethrown. Fields
                // read before the error keep their new values, so the header may be partly
                // overwritten.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }

        #endregion
    }
}
