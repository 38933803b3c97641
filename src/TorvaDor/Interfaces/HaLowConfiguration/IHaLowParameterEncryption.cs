using System.Collections.Generic;

namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// The encryption and its key.
    /// </summary>
    public interface IHaLowParameterEncryption : IHaLowParameter
    {
        IEnumerable<EncryptionType> ListSupportedEncryptions();

        bool IsSupported(EncryptionType encryption);

        EncryptionType Encryption { get; set; }

        string Key { get; set; }
    }
}
