namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// HaLow encryptions.
    /// </summary>
    public enum EncryptionType
    {
        None,
        AES,
        SAE
    }
}
