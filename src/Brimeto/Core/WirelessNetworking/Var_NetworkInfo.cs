/*
 * Holds the settings of one wireless network as device variable 0xFD01 in category 16: its SSID,
 * network type, encryption, authentication mode, key and key type. ToBinaryStream and
 * ParseBinaryStream use the same six-field order. The strings go through TStringW's own methods
 * and Globals.UnPack, and the enums go through CalrivoSerializeRoot, so a value written by one
 * method reads back through the other. Equals compares all six fields, and the == and != operators
 * handle nulls before delegating to it.
 */
using System;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.Xml.Serialization;

namespace Brimeto.Core.WirelessNetworking
{
    [Variable]
    class Var_NetworkInfo : VariableType
    {
        #region private members
        /// <summary>
        /// Each enum field starts at Invalid except the key type, which starts at Text; the two
        /// strings start as fresh TStringW instances rather than null.
        /// </summary>
        private TStringW _Ssid = new TStringW();
        private NetworkType _NetType = NetworkType.Invalid;
        private EncryptionType _Encryption = EncryptionType.Invalid;
        private AuthenticationMode _Authentication = AuthenticationMode.Invalid;
        private TStringW _Key = new TStringW();
        private KeyPhraseType _KeyType = KeyPhraseType.Text;
        #endregion private members
        #region public members
        /// <summary>
        /// 64769 is 0xFD01, matching Variable_Id and one below Var_ChannelRange's 0xFD02.
        /// </summary>
        public const ushort VariableId = 64769;
        #endregion public members

        #region constructors

        public Var_NetworkInfo() // empty constructor
        {
        }
        
        /// <summary>
        /// Keeps the given references as passed. A null ssid or key later makes ToBinaryStream and
        /// Equals throw, since both call methods on those fields.
        /// </summary>
        public Var_NetworkInfo( 
            TStringW ssid
            , NetworkType netType
            , EncryptionType encryption
            , AuthenticationMode authentication
            , TStringW key
            , KeyPhraseType keyType
            )
        {
            this._Ssid = ssid;
            this._NetType = netType;
            this._Encryption = encryption;
            this._Authentication = authentication;
            this._Key = key;
            this._KeyType = keyType;
        }
        #endregion constructors

        #region public properties
        public TStringW Ssid
        {
            get { return this._Ssid; }
            set { this._Ssid = value; }
        }


        public NetworkType NetType
        {
            get { return this._NetType; }
            set { this._NetType = value; }
        }


        public EncryptionType Encryption
        {
            get { return this._Encryption; }
            set { this._Encryption = value; }
        }


        public AuthenticationMode Authentication
        {
            get { return this._Authentication; }
            set { this._Authentication = value; }
        }


        public TStringW Key
        {
            get { return this._Key; }
            set { this._Key = value; }
        }


        public KeyPhraseType KeyType
        {
            get { return this._KeyType; }
            set { this._KeyType = value; }
        }


        #endregion public properties
        #region Core Overrides
        public override ushort Variable_Id
        {
            get { return 0xFD01; }
        }

        public override ushort Category
        {
            get { return 16; }
        }
        
        public override byte Func_InterfaceId
        {
            get { return 253; }
        }

        #endregion Core Overrides

        #region Serialization Methods
        /// <summary>
        /// Returns a constant, so objects that Equals calls equal always share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }        

        public override Boolean Equals(object obj) 
        {
            if (obj == null)
                return false;

            if (!(obj.GetType() == typeof(Var_NetworkInfo)))
                return base.Equals(obj);

            var rhs = (Var_NetworkInfo)obj;

            // The strings are compared through their object Equals and the enums by value. The &&
            // chain stops at the first field that differs, and a null _Ssid or _Key on this side
            // throws.
            return this._Ssid.Equals( (object)rhs._Ssid) 
            && this._NetType.Equals( (NetworkType)rhs._NetType) 
            && this._Encryption.Equals( (EncryptionType)rhs._Encryption) 
            && this._Authentication.Equals( (AuthenticationMode)rhs._Authentication) 
            && this._Key.Equals( (object)rhs._Key) 
            && this._KeyType.Equals( (KeyPhraseType)rhs._KeyType)
;
        }

        /// <summary>
        /// Null on both sides compares equal. Otherwise a null left side is unequal, and a non-null
        /// one defers to Equals.
        /// </summary>
        public static Boolean operator==(Var_NetworkInfo a, Var_NetworkInfo b)
        {
            if ((object)a == null)
            {
                if ((object)b == null)
                    return true;

                return false;
            }
            else
                return a.Equals((object)b);
        }

        public static Boolean operator!=(Var_NetworkInfo a, Var_NetworkInfo b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                
                // Inserting or moving a write here shifts every later field on the wire, so the
                // matching step in ParseBinaryStream has to move with it.
                _Ssid.ToBinaryStream(writer);
                
                
				CalrivoSerializeRoot.WriteEnum(_NetType, writer);
											

                
                
				CalrivoSerializeRoot.WriteEnum(_Encryption, writer);
											
                
                
				CalrivoSerializeRoot.WriteEnum(_Authentication, writer);
											

                
                _Key.ToBinaryStream(writer);
                
                
				CalrivoSerializeRoot.WriteEnum(_KeyType, writer);
											

            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each read replaces its field at once. If, say, the key read throws, the SSID,
                // type, encryption and authentication already hold the new values, while Parsed is
                // set to Failed and the exception propagates.
                Globals.UnPack<TStringW>(reader, out _Ssid);
                
                
                _NetType = (NetworkType)CalrivoSerializeRoot.ReadEnum<NetworkType>(reader);
                

                
                _Encryption = (EncryptionType)CalrivoSerializeRoot.ReadEnum<EncryptionType>(reader);
                

                
                _Authentication = (AuthenticationMode)CalrivoSerializeRoot.ReadEnum<AuthenticationMode>(reader);
                

                Globals.UnPack<TStringW>(reader, out _Key);
                
                
                _KeyType = (KeyPhraseType)CalrivoSerializeRoot.ReadEnum<KeyPhraseType>(reader);
                

                Parsed = ParsedStatus.Complete;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization Methods
    }
}
