using Brimeto.Types;

namespace Brimeto.Core.CoreCommon
{
    /// <summary>
    /// Each id falls in a band of CapabilityRanges. For example, 7096 to 7099 lie inside
    /// MainCoreStart 7016 to MainCoreEnd 7099.
    /// </summary>
    internal enum CapabilityId : ushort
    {
        DevTestDevice = 1,
        HwSimulated = 1031,
        FuncFwUpdateMaster = 5024,
        FuncFwUpdaterDevice = 5025,
        FuncSession = 5027,
        FuncMaintenanceService = 5028,
        FuncOperationalSummary = 5030,
        FuncSimulated = 5031,
        FuncAllMountedDevices = 5032,
        FuncRtc = 5061,
        FuncWiFi = 5062,
        FuncLongRangeRadio = 5063,
        FuncOneWireCache = 5064,
        FuncOneWireBusI2c = 5995,
        /// <summary>
        /// 5995 to 5999 sit in the functional core band from FuncCoreStart 5900 to FunctionEnd
        /// 5999.
        /// </summary>
        FuncWifiInfraAp = 5996,
        FuncOneWireBus = 5997,
        FuncHeatInWorkingRange = 5998,
        FuncHeatNormal = 5999,
        /// <summary>
        /// 6000 and 6001 begin the abstract band, below AbstractCoreEnd 6050.
        /// </summary>
        FuncAbstractSummerySupervisor = 6000,
        FuncAbstractVariableAreaSupervisor = 6001,
        MainOperationalSummary = 7016,
        MainWiFi = 7017,
        MainLongRangeRadio = 7018,
        MainSystemVerified = 7019,
        MainHardwareWarranty = 7095,
        MainWifiApSetChannel = 7096,
        MainWifiApWpa2 = 7097,
        MainMaintenanceServiceDate = 7098,
        MainWifiAp = 7099,
        /// <summary>
        /// 10000 to 10010 fill the options core band exactly, from OptionsStart to OptionsCoreEnd.
        /// </summary>
        OptServiceDefault = 10000,
        OptWiFi = 10001,
        OptLongRangeRadio = 10002,
        OptBluetooth = 10003,
        OptCoreReserv4 = 10004,
        OptCoreReserv5 = 10005,
        OptCoreReserv6 = 10006,
        OptCoreReserv7 = 10007,
        OptCoreReserv8 = 10008,
        OptCoreReserv9 = 10009,
        OptCoreReserv10 = 10010,
        /// <summary>
        /// Internal ids start at InternalsStart 50000 and stay below InternalsCoreEnd 50100.
        /// </summary>
        InterStandbyStateSupported = 50000,
        InterUpdateStateSupported = 50001,
        InterPrepareStateChangeSupported = 50002,
        InterServiceLog = 50003,
        InterContainsOneWireCache = 50004,
        InterAllowUserRegistration = 50005,
        InterHeatInWorkingRange = 50006,
        InterHeatNormal = 50007,
        InterSeparateRtcUtcSetArgument = 50008
    }

    /// <summary>
    /// Start and end bounds are inclusive pairs. The numbering has gaps, for example 3000 to 4999
    /// and 8000 to 9999 belong to no band.
    /// </summary>
    internal enum CapabilityRanges : uint
    {
        /// <summary>
        /// Device
        /// </summary>
        DeviceStart = 1,

        DeviceEnd = 999,

        /// <summary>
        /// Hardware
        /// </summary>
        HardwareStart = 1000,

        HardwareEnd = 2999,

        /// <summary>
        /// Functional
        /// </summary>
        FunctionStart = 5000,

        /// <summary>
        /// Core sub-bands sit at the top or bottom of their parent band. For example, functional
        /// core is 5900 to 5999.
        /// </summary>
        FuncCoreStart = 5900,

        FunctionEnd = 5999,

        /// <summary>
        /// Abstract
        /// </summary>
        AbstractStart = 6000,

        AbstractCoreEnd = 6050,

        AbstractEnd = 6999,

        /// <summary>
        /// Main
        /// </summary>
        MainStart = 7000,

        /// <summary>
        /// MainCoreStart equals the first main core id, 7016, MainOperationalSummary.
        /// </summary>
        MainCoreStart = 7016,

        MainCoreEnd = 7099,

        MainEnd = 7999,


        /// <summary>
        /// Options
        /// </summary>
        OptionsStart = 10000,

        /// <summary>
        /// OptionsCoreEnd 10010 matches OptCoreReserv10, the last options id.
        /// </summary>
        OptionsCoreEnd = 10010,

        OptionsEnd = 10200,

        /// <summary>
        /// Internal
        /// </summary>
        InternalsStart = 50000,

        InternalsCoreEnd = 50100,

        InternalsEnd = 50999
    }

    /// <summary>
    /// 0 means no error. Non-zero values name the failing part.
    /// </summary>
    internal enum HwErrorCode : byte
    {
        None = 0,
        Failed = 1,
        Flash = 2,
        Ram = 3,
        I2c = 4
    }

    /// <summary>
    /// Values for core stack-specific trace masks
    /// </summary>
    internal enum TraceMaskXnpStack : uint
    {
        /// <summary>
        /// Turn on trace messages, see range definitions of uint16_t values for the module trace codes.
        /// </summary>
        LowLevelErrorMask = 0x00000001,

        /// <summary>
        /// Uses for testing and code improvements for a standard user.
        /// </summary>
        LogicalErrorMask = 0x00000002,

        /// <summary>
        /// Bit 4 is used, so bits 2 and 3 are unassigned between these masks.
        /// </summary>
        Debug = 0x00000010
    };

    /// <summary>
    /// Trace codes returned for @ref faultError. Uses for testing and code improvements for
    /// a standard user. Only one status code is provided by an event at time only.
    /// </summary>
    internal enum TraceCodesXnpStack : uint
    {
        ///  The wrong address in the frame.
        WrongAddress = 1,

        /// The frame counter is wrong.
        WrongCounter = 2,

        /// The checksum calculated by receiving the core stack software is wrong.
        WrongCheckSum = 3,

        /// The data length is wrong.
        WrongDataLenght = 4,

        /// Message type is not allowed within the current state.
        WrongMessageType = 5
    }

    /// <summary>
    /// Values for core stack-specific trace channels.
    /// </summary>
    internal enum TraceChannel : uint
    {
        /// <summary>
        /// The channel identifier for all test related traces.
        /// </summary>
        TraceThroughPutTestSupervisor = 0x00000001,

        /// <summary>
        /// The channel identifier for all product requirement traces.
        /// </summary>
        TestTrace = 0x00000002,

        /// <summary>
        /// The channel identifier for all traffic log traces.
        /// </summary>
        TrafficLogTrace = 0x00000003,

        /// <summary>
        /// The channel identifier for all supervisor related traces.
        /// </summary>
        SupervisorTrace = 0x00000004,

        /// <summary>
        /// The channel identifier for all Load trace related traces.
        /// </summary>
        LoadTrace = 22,

        /// @brief A used trace channel of the robot tests.
        TestTraceChannel1 = 0x000003E9,

        /// @brief A used trace channel of the robot tests.
        TestTraceChannel2 = 0x000003EA,

        /// @brief trace channel of the XNP stack.
        XnpStack = 0x000003EB,

        /// @brief A trace channel of the XNP thread for communication in the middleware
        QueueThread = 0x000003EC
    }

    /// <summary>
    /// Values for test trace trace codes.
    /// </summary>
    internal enum TraceCodeTestTrace : uint
    {
        /// <summary>
        /// Values are sparse and used as given. Do not renumber.
        /// </summary>
        DeviceCommonTu32 = 5,

        DeviceCommonTestTStringA = 10,

        DeviceCommonTestTBool = 100
    }

    /// <summary>
    /// Values for test trace trace codes.
    /// </summary>
    internal enum TraceMask : uint
    {
        /// <summary>
        /// Single bits, so masks can be combined.
        /// </summary>
        TestTraceMaskBit0 = 0x00000001,

        TestTraceMaskBit1 = 0x00000002
    }
}
