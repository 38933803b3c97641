/*
 * Lists the format tags that a LogMessage pairs with its text.
 */
namespace Brimeto.Xnp.Common.HelpClasses
{
    internal enum LogFormat
    {
        Failed,
        OK,
        None,
        Connected,
        Disconnected,
        CurrentXnpType
    }
}
