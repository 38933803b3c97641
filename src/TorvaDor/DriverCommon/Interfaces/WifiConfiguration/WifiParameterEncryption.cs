using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.WifiConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.WifiConfiguration
{
    /// <summary>
    /// Transfer object to communicate the WiFi encryption
    /// </summary>
    public class WifiParameterEncryption : IWifiParameterEncryption
    {
        #region Fields

        /// <summary>
        /// WiFi key
        /// </summary>
        private string key;

        /// <summary>
        /// List of encryption types
        /// </summary>
        private readonly IEnumerable<EncryptionType> supportedEncryptionTypes;

        /// <summary>
        /// Set or retrieve the selected encryption
        /// </summary>
        private EncryptionType encryption;

        /// <summary>
        /// if true key is a factory dedicated key
        /// </summary>
        private bool isFactoryKey;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Default ctor
        /// </summary>
        public WifiParameterEncryption(IEnumerable<EncryptionType> supportedEncryptionTypes
            , EncryptionType encryption
            , string key
            , bool isFactoryKey)
        {
            // The sequence is stored as given, with no copy or null check, so later changes by the
            // caller show through and a null list fails only when first queried.
            this.supportedEncryptionTypes = supportedEncryptionTypes;
            Encryption = encryption;
            Key = key;
            // IsFactoryKey has a private setter, so this constructor is the only place it is set.
            IsFactoryKey = isFactoryKey;
        }

        #endregion Constructor

        #region IWifiParameterEncryption implementation

        /// <inheritdoc />
        public WifiParameterType Type => WifiParameterType.Encryption;

        /// <inheritdoc />
        public IEnumerable<EncryptionType> ListSupportedEncryptions()
        {
            // Returns the stored sequence itself; if it is lazy, each enumeration runs it again.
            return supportedEncryptionTypes;
        }

        /// <inheritdoc />
        public bool IsSupported(EncryptionType encryption)
        {
            // Throws if the constructor received a null sequence.
            return supportedEncryptionTypes.Contains(encryption);
        }

        /// <inheritdoc />
        public EncryptionType Encryption { get { return encryption; } set { encryption = value; } }

        /// <inheritdoc />
        public string Key { get { return key; } set { key = value; } }

        /// <inheritdoc />
        public bool IsFactoryKey { get { return isFactoryKey; } private set { isFactoryKey = value; } }

        #endregion IWifiParameterEncryption implementation
    }
}
