/*
 * Byte status of a request. Ok (0) means success; any other value names the failure category, such
 * as busy, timeout, protocol, hardware, runtime or link-down errors.
 */
namespace Brimeto.Core.XnpProtocol
{
    internal enum RequestStatus : byte
    {
        Ok = 0,
        Failed = 1,
        Busy = 2,
        Aborted = 3,
        Timeout = 4,
        ProtocolError = 5,
        HardwareError = 6,
        RuntimeError = 7,
        PermanentHardwareError = 8,
        CriticialExepctionError = 9,
        ClientSoftwareError = 10,
        CapabilityError = 11,
        FunctionError = 12,
        LinkDown = 13,
        XnpClientError = 14
    }
}
