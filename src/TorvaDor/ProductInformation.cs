namespace TorvaDor
{
    public static class ProductInformation
    {
        /// <summary>
        /// The .NET Framework version the SDK is built for.
        /// </summary>
        public const string s_DotNetVersion = "4.8";
    }
}
