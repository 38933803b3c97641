namespace TorvaDor.Interfaces.WifiConfiguration
{
    /// <summary>
    /// WLAN encryptions. WPA is the older name of Wpa.
    /// </summary>
    public enum EncryptionType
    {
        None,
        Wep,
        Wpa,
        WPA2,
        WPA = Wpa
    }
}
