namespace TorvaDor
{
    public enum LicenseType
    {
        Unknown,
        Legacy
    }
}
