/*
 * Result codes of client interop calls, numbered implicitly from Ok (0) to AllocationError (8).
 */
namespace Brimeto.Xnp.XnpClient.Interop
{
    internal enum XnpClientResult
    {
        Ok,
        Error,
        InvalidPointer,
        InvalidLink,
        NotConnected,
        InvalidParameter,
        Exception,
        WrongAddress,
        AllocationError
    }
}
