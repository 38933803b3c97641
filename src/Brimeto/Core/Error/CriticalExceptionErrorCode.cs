/*
 * Byte codes for critical exceptions, with None (0) meaning no exception.
 */
namespace Brimeto.Core.Error
{
    internal enum CriticalExceptionErrorCode : byte
    {
        None = 0,
        OutOfMemory = 1,
        NullPointer = 2,
        DivisionByZero = 3
    }
}
