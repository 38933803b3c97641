/*
 * Categories a capability can belong to, with None as zero.
 */
namespace Brimeto.Core.CommonTypes
{
    internal enum CapabilityType : uint
    {
        None = 0,
        Functional = 1,
        Hardware = 2,
        Option = 3,
        Device = 4,
        Internal = 5,
        Main = 6
    }
}
