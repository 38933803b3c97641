/*
 * Byte codes for protocol-level failures. They run from transport problems such as timeout and
 * checksum, through interface, function, parameter, registration, session and lock errors, to
 * firmware minimum-version checks. None (0) means no error.
 */
namespace Brimeto.Core.Error
{
    internal enum ProtocolErrorCode : byte
    {
        None = 0,
        Failed = 1,
        Timeout = 2,
        Checksum = 3,
        AccessDenied = 4,
        UnknownInterface = 5,
        UnknownFunction = 6,
        FunctionNotSupported = 7,
        ParameterNotSupported = 8,
        /// <summary>
        /// Value 9 has no member, so the numbering jumps from 8 to 0xA (10).
        /// </summary>
        ParameterOutOfRange = 0xA,
        InvalidParameterCombination = 0xB,
        DeviceNotRegistered = 0xC,
        DeviceAlreadyRegistered = 0xD,
        RegistrationAborted = 0xE,
        ActorNotRegistered = 0xF,
        WrongCounter = 0x10,
        /// <summary>
        /// Hex and decimal literals are mixed here. 17 is 0x11, so the codes stay contiguous from
        /// 0x10 through 32.
        /// </summary>
        ResponseUnpackFailed = 17,
        UnknownMessageType = 0x12,
        InvalidDataOffset = 19,
        StateNotSupported = 0x14,
        IllegalStateChange = 0x15,
        UpdatingInstrumentLocked = 0x16,
        SessionAlreadyCreated = 0x17,
        SessionDoesNotExist = 0x18,
        InstrumentAccessLocked = 0x19,
        InvalidUnlockKey = 0x1A,
        InvalidPukCode = 0x1B,
        InstrumentPinPukLocked = 0x1C,
        LowestAllowedFwVersionFailure = 29,
        LowestAllowedFwVersionTagIsEmpty = 30,
        LowestAllowedFwVersionLowerThanCurrent = 31,
        LowestAllowedFwVersionTagNotAllowed = 32
    }
}
