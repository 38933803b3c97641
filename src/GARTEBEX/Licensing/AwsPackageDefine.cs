/*
 * Pairs a string key with a ulong bit value, both fixed once constructed.
 */
namespace GARTEBEX.Licensing
{
    public sealed class AwsPackageDefine
    {
        public string Key { get; }
        public ulong Bit { get; }

        public AwsPackageDefine(string key, ulong bit)
        {
            Key = key;
            Bit = bit;
        }
    }
}
