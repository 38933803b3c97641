/*
 * Defines three protocol data carriers on DeviceValueType: a router message (package ID enum, TU16
 * address, TU8 sub-address), a generic error (TU8 code plus text) and a protocol version (text tag
 * plus TU16 number). All three follow one pattern: property-wrapped fields, a fixed Type_Id, an
 * exact-type field-by-field Equals, null-aware == and != operators, and a ToBinaryStream that
 * writes fields in declaration order. The router message also reads itself back: ParseBinaryStream
 * consumes the enum, address and sub-address in the order ToBinaryStream writes them and records
 * success or failure in Parsed. Writer and reader must stay in step, since changing one field's
 * order or encoding shifts every field after it.
 */
using System;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.XnpProtocol
{
    [Data]
    class RouterMessage : DeviceValueType
    {
        /// <summary>
        /// Type_Id reports this fixed ID for every router message.
        /// </summary>
        public const ushort TypeId = 62684; 

        /// <summary>
        /// Default message has package ID None with zero address and sub-address, so Equals and
        /// ToBinaryStream can use the fields directly.
        /// </summary>
        public RouterMessage()
            : base()
        {
            _routerPackageId = RouterPackageId.None;
            _address = new TU16(0);
            _subAddress = new TU8(0);
        }
        /// <summary>
        /// Takes the three values as given; with no explicit initializer, C# still calls the
        /// parameterless base constructor implicitly.
        /// </summary>
        public RouterMessage(RouterPackageId routerPackageId, TU16 address, TU8 subAddress)
        {
            _routerPackageId = routerPackageId;
            _address = address;
            _subAddress = subAddress;
        }
        private RouterPackageId _routerPackageId;
        public RouterPackageId RouterPackageId
        {
            get { return _routerPackageId; }
            set { _routerPackageId = value; }
        }

        private TU16 _address;
        public TU16 Address
        {
            get { return _address; }
            set { _address = value; }
        }

        private TU8 _subAddress;
        public TU8 SubAddress
        {
            get { return _subAddress; }
            set { _subAddress = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        /// Constant hash: consistent with Equals, since equal messages always share it, but all
        /// instances collide when used as hash keys.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) 
                return false;
            // A subclass instance is not compared field by field here but passed to the base class
            // comparison.
            if (!typeof(RouterMessage).Equals(obj.GetType()))
                return base.Equals(obj);
            RouterMessage other = (RouterMessage)obj;
            // Compares package ID, address and sub-address in turn and returns false at the first
            // difference; two messages that differ only in SubAddress, 1 against 2, pass the first
            // two checks and fail the last.
            if (!(_routerPackageId.Equals(other._routerPackageId)))
                return false;
            if (!(_address.Equals(other._address)))
                return false;
            if (!(_subAddress.Equals(other._subAddress)))
                return false;
            return true;
        }

        /// <summary>
        /// Casting to object in the null test avoids re-entering this operator.
        /// </summary>
        public static bool operator ==(RouterMessage a, RouterMessage b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
        
            // Return true if the fields match:
            return a.Equals(b);
        }
        
        public static bool operator !=(RouterMessage a, RouterMessage b)
        {
            return !(a == b);
        }

        //
        // Do custom serialization
        //
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The enum goes through the shared WriteEnum helper rather than its own
                // ToBinaryStream, so its encoding must match what ReadEnum expects in
                // ParseBinaryStream.
                CalrivoSerializeRoot.WriteEnum<RouterPackageId>(_routerPackageId, writer);
                _address.ToBinaryStream(writer);
                _subAddress.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows unchanged; bytes already written are not rolled back, so a failed write
                // can leave a partial message in the stream.
                throw;
            }
        }

        /// <summary>
        /// Reads enum, address and sub-address in the order ToBinaryStream writes them, overwriting
        /// this instance's fields as it goes.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                _routerPackageId = (RouterPackageId)CalrivoSerializeRoot.ReadEnum<RouterPackageId>(reader);
                // UnPack assigns straight into the backing fields through out parameters, so if a
                // later read throws, the fields read earlier keep their new values.
                Globals.UnPack(reader, out _address);
                Globals.UnPack(reader, out _subAddress);
                // Complete is set only after all three reads succeed.
                this.Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On any read error Parsed becomes Failed before the exception is rethrown, so a
                // caller that catches it can still inspect Parsed.
                this.Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }


    [Data]
    class GenericError : DeviceValueType
    {
        public const ushort TypeId = 56178;
        /// <summary>
        /// Default error holds a new TU8 code and a new TStringA text, so both fields are non-null
        /// for Equals and ToBinaryStream.
        /// </summary>
        public GenericError()
        {
            _errorCode = new TU8();
            _errorString = new TStringA();
        }


        public GenericError(TU8 errorCode,
                             TStringA errorString
            )
        {
            _errorCode = errorCode;
            _errorString = errorString;
        }

        private Brimeto.Types.TU8 _errorCode;

        public Brimeto.Types.TU8 ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        private Brimeto.Types.TStringA _errorString;

        public Brimeto.Types.TStringA ErrorString
        {
            get { return _errorString; }
            set { _errorString = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) 
                return false;
            // Only an object of exactly type GenericError is compared by code and text; anything
            // else goes to the base class comparison.
            if (!typeof(GenericError).Equals(obj.GetType()))
                return base.Equals(obj);
            GenericError other = (GenericError)obj;
            if (!(_errorCode.Equals(other._errorCode)))
                return false;
            if (!(_errorString.Equals(other._errorString)))
                return false;
            return true;
        }

        public static bool operator ==(GenericError a, GenericError b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
        
            // Return true if the fields match:
            return a.Equals(b);
        }
        
        public static bool operator !=(GenericError a, GenericError b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Writes the code before the text; a reader must take them in that order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this._errorCode.ToBinaryStream(writer);
                this._errorString.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Carries a protocol version as a text tag plus a TU16 number, and overrides only the writing
    /// side of serialization.
    /// </summary>
    [Data]
    class ProtocolVersion : DeviceValueType
    {
        public const ushort TypeId = 45267;
        public ProtocolVersion()
        {
            _versionTypeTag = new TStringA();
            _versionNumberId = new Brimeto.Types.TU16();
        }


        public ProtocolVersion(TStringA versionTypeTag,
                             TU16 versionNumberId
            )
        {
            _versionTypeTag = versionTypeTag;
            _versionNumberId = versionNumberId;
        }

        private Brimeto.Types.TStringA _versionTypeTag;

        public Brimeto.Types.TStringA VersionTypeTag
        {
            get { return _versionTypeTag; }
            set { _versionTypeTag = value; }
        }
        private Brimeto.Types.TU16 _versionNumberId;

        public Brimeto.Types.TU16 VersionNumberId
        {
            get { return _versionNumberId; }
            set { _versionNumberId = value; }
        }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) 
                return false;
            if (!typeof(ProtocolVersion).Equals(obj.GetType()))
                return base.Equals(obj);
            ProtocolVersion other = (ProtocolVersion)obj;
            if (!(_versionTypeTag.Equals(other._versionTypeTag)))
                return false;
            if (!(_versionNumberId.Equals(other._versionNumberId)))
                return false;
            return true;
        }

        public static bool operator ==(ProtocolVersion a, ProtocolVersion b)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
        
            // Return true if the fields match:
            return a.Equals(b);
        }
        
        public static bool operator !=(ProtocolVersion a, ProtocolVersion b)
        {
            return !(a == b);
        }
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Tag first, then number; this order fixes the byte layout a reader must follow.
                this._versionTypeTag.ToBinaryStream(writer);
                this._versionNumberId.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // Rethrows as is; whatever was written before the failure stays in the stream.
                throw;
            }
        }
    }

}
