/*
 * Byte-sized codes for client software failures, where None (0) means no error.
 */
namespace Brimeto.Core.Error
{
    internal enum ClientSwErrorCode : byte
    {
        None = 0,
        UnspecifiedError = 1,
        InvalidParameter = 2,
        NotImplemented = 3,
        Exception = 4,
        OutOfMemory = 5
    }
}
