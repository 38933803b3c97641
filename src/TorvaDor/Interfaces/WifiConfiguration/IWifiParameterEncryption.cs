using System.Collections.Generic;

namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The encryption and its key.
    /// </summary>
    public interface IWifiParameterEncryption : IWifiParameter
    {
        IEnumerable<EncryptionType> ListSupportedEncryptions();

        bool IsSupported(EncryptionType encryption);

        EncryptionType Encryption { get; set; }

        string Key { get; set; }

        bool IsFactoryKey { get; }
    }
}
