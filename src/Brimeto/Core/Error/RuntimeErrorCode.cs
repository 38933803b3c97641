/*
 * Byte codes for runtime failures, from parameter range and memory problems to connection loss, a
 * full service log and a failed one-wire read.
 */
namespace Brimeto.Core.Error
{
    internal enum RuntimeErrorCode : byte
    {
        None = 0,
        ParameterOutOfRange = 1,
        NotImplemented = 2,
        OutOfMemory = 3,
        UnknownException = 4,
        LostAngle = 5,
        NoConnection = 6,
        ServiceLogFull = 7,
        OneWireReadFailed = 8
    }
}
