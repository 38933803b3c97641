/*
 * Pairs an encryption type and its key with the encryption types the parameter accepts. It reports
 * itself as the Encryption parameter type.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.HaLowConfiguration;

namespace TorvaDor.DriverCommon.Interfaces.HaLowConfiguration
{
  public class HaLowParameterEncryption : IHaLowParameterEncryption
  {
    public HaLowParameterEncryption(IEnumerable<EncryptionType> supportedEncryptionTypes, EncryptionType encryption, string key)
    {
      _supportedEncryptionTypes = supportedEncryptionTypes;
      // Neither the chosen type nor the key is checked against the supported list; callers use
      // IsSupported for that.
      Encryption = encryption;
      Key = key;
    }

    public HaLowParameterType Type => HaLowParameterType.Encryption;

    public IEnumerable<EncryptionType> ListSupportedEncryptions()
    {
      return _supportedEncryptionTypes;
    }

    public bool IsSupported(EncryptionType encryption)
    {
      // Enumerates the stored sequence again on each call.
      return _supportedEncryptionTypes.Contains(encryption);
    }

    private readonly IEnumerable<EncryptionType> _supportedEncryptionTypes;

    public EncryptionType Encryption { get; set; }
    public string Key { get; set; }
  }
}
