namespace Messages;

/// <summary>
/// List of precise posture enumerations.
/// </summary>
internal enum PostureStatus : uint
{
    /// <summary>
    /// Invalid value. 
    /// </summary>
    Invalid = 0u,
    /// <summary>
    /// Rejected, not stationary.
    /// </summary>
    Rejected = 1u,
    /// <summary>
    /// Still occupying, gathering data.
    /// </summary>
    Occupying = 2u,
    /// <summary>
    /// Good posture occupation has been achieved.
    /// </summary>
    Achieved = 3u,
}

/// <summary>
/// Categories 1 to 15; zero has no member.
/// </summary>
internal enum ItemCategory : byte
{
    Value1 = 1,
    Value2 = 2,
    Value3 = 3,
    Value4 = 4,
    Value5 = 5,
    Value6 = 6,
    Value7 = 7,
    Value8 = 8,
    Value9 = 9,
    Value10 = 10,
    Value11 = 11,
    Value12 = 12,
    Value13 = 13,
    Value14 = 14,
    Value15 = 15,
}

/// <summary>
/// 10, 14 and 15 are skipped, and a second range starts at 1001.
/// </summary>
internal enum ErrorId : uint
{
    Value1 = 1u,
    Value2 = 2u,
    Value3 = 3u,
    Value4 = 4u,
    Value5 = 5u,
    Value6 = 6u,
    Value7 = 7u,
    Value8 = 8u,
    Value9 = 9u,
    Value11 = 11u,
    Value12 = 12u,
    Value13 = 13u,
    Value16 = 16u,
    Value17 = 17u,
    Value18 = 18u,
    Value19 = 19u,
    Value20 = 20u,
    Value21 = 21u,
    Value22 = 22u,
    Value23 = 23u,
    Value24 = 24u,
    Value25 = 25u,
    Value26 = 26u,
    Value27 = 27u,
    Value1001 = 1001u,
    Value1002 = 1002u,
    Value1003 = 1003u,
    Value1004 = 1004u,
}

/// <summary>
/// Low codes 0 to 5 and a separate group at 31 to 34.
/// </summary>
internal enum SensorErrorCode : byte
{
    Value0 = 0,
    General = 1,
    Flash = 2,
    Ram = 3,
    I2C = 4,
    Smsb = 5,
    SmsbLightLow = 31,
    CamSmsb = 32,
    FileSystem = 33,
    MissingOneWire = 34,
}

/// <summary>
/// Values are grouped in numeric blocks: 1 to 153 general, 1001 and up system and TPS, 5001 and up
/// tracking, 6000 and up modules, 7001 and up locking and docking, 10000 and up subsystem, 50000
/// and up startup. Add new states in the right block.
/// </summary>
internal enum CameraFeature : ushort
{
    /// <summary>
    /// At power up.
    /// </summary>
    PowerUp = 1,
    /// <summary>
    /// Device is locked by other application.
    /// </summary>
    Locked = 2,
    /// <summary>
    /// Device is initialized and ready to be activated.
    /// </summary>
    Initialized = 3,
    /// <summary>
    /// Device is in activation process.
    /// </summary>
    BeingActivated = 4,
    /// <summary>
    /// Device is activated; no magnet.
    /// </summary>
    Activated = 5,
    /// <summary>
    /// TPS device; TPS device exists; no TPS server (hardware failed during initialization).
    /// </summary>
    NoTpsServer = 6,
    /// <summary>
    /// Required firmware options are not available.
    /// </summary>
    MissingFirmwareOptions = 7,
    /// <summary>
    /// (TPS) Device reset in process.
    /// </summary>
    BeingReset = 8,
    /// <summary>
    /// (TPS) Device reset to firmware defaults.
    /// </summary>
    ResetToDefaults = 11,
    /// <summary>
    /// BeiDou is currently operating on-orbit (PRN 38 cannot be used). 
    /// </summary>
    BeiDouOnOrbit = 12,
    /// <summary>
    /// BeiDou is operating on-orbit s and launch (all PRNs can be used).
    /// </summary>
    BeiDouAllPrns = 13,
    /// <summary>
    /// Loader application started (fw upgrade in progress).
    /// </summary>
    LoaderStarted = 152,
    /// <summary>
    /// Connection failed because of firmware and system software incompatibility.
    /// </summary>
    IncompatibleFirmware = 153,
    /// <summary>
    /// System internal state for normal operate state.
    /// </summary>
    OperateInternal = 1001,
    /// <summary>
    /// For internal use; job done and sys reset is scheduled.
    /// </summary>
    ResetScheduled = 1002,
    /// <summary>
    /// For internal use; transition to controlled shutdown state.
    /// </summary>
    ShuttingDown = 1003,
    /// <summary>
    /// This state should never be entered; if it is, a major failure has occurred that was not handled.
    /// </summary>
    UnhandledFailure = 1005,
    /// <summary>
    /// Device is in operate state. It requested a state change but PIN and or PUK are needed.
    /// </summary>
    PinPukRequired = 1006,
    /// <summary>
    /// Device is operational.
    /// </summary>
    Operational = 1007,
    /// <summary>
    /// (TPS) Received signals from sensors (used for debugging).
    /// </summary>
    SensorSignalsReceived = 1008,
    /// <summary>
    /// (TPS) Tilt sensor signals are OK.
    /// </summary>
    TiltSignalsOk = 1009,
    /// <summary>
    /// (TPS) Inclination Low.
    /// </summary>
    InclinationLow = 1010,
    /// <summary>
    /// (TPS) Inclination High.
    /// </summary>
    InclinationHigh = 1011,
    /// <summary>
    /// (TPS) Invalid tilt signals received. Failure may have occurred.
    /// </summary>
    InvalidTiltSignals = 1012,
    /// <summary>
    /// (TPS) Temperature above operating temperature (-20° C (-4° F)).
    /// </summary>
    TemperatureAboveOperating = 1013,
    /// <summary>
    /// (TPS) Received invalid temperature signal.
    /// </summary>
    InvalidTemperatureSignal = 1014,
    /// <summary>
    /// (TPS) Onboard communications failure.
    /// </summary>
    OnboardCommunicationFailure = 1015,
    /// <summary>
    /// (TPS) Temperature in normal operating range.
    /// </summary>
    TemperatureNormal = 1016,
    /// <summary>
    /// (TPS) IMU Configured successfully.
    /// </summary>
    ImuConfigured = 1017,
    /// <summary>
    /// (TPS) IMU Configuration parameters error . 
    /// </summary>
    ImuConfigurationError = 1018,
    /// <summary>
    /// (TPS) IMU is on.
    /// </summary>
    ImuOn = 1019,
    /// <summary>
    /// (TPS) IMU is off.
    /// </summary>
    ImuOff = 1020,
    /// <summary>
    /// (TPS) IMU zero motion attitude initialization completed.
    /// </summary>
    ImuZeroMotionInitialized = 1021,
    /// <summary>
    /// (TPS) IMU dynamic alignment is in progress.
    /// </summary>
    ImuDynamicAlignmentInProgress = 1022,
    /// <summary>
    /// (TPS) IMU tilt determined.
    /// </summary>
    ImuTiltDetermined = 1023,
    /// <summary>
    /// (TPS) IMU zero motion alignment is in progress.
    /// </summary>
    ImuZeroMotionAlignmentInProgress = 1024,
    /// <summary>
    /// (TPS) IMU dynamic alignment initialization completed. A heading (azimuth) is established.
    /// </summary>
    ImuDynamicAlignmentInitialized = 1025,
    /// <summary>
    /// (TPS) Lost attitude estimates; re-establish azimuth at slower speed(&lt; 4km/h).
    /// </summary>
    ImuAttitudeLost = 1026,
    /// <summary>
    /// (TPS) On-board processing is needing additional warm-up time.
    /// </summary>
    WarmUpNeeded = 1027,
    /// <summary>
    /// (TPS) No tilt or motion data are reported by the IMU. This may indicate a hardware failure.
    /// </summary>
    ImuNoData = 1028,
    /// <summary>
    /// (TPS) Local angle limit reached.
    /// </summary>
    LocalAngleLimit = 1029,
    /// <summary>
    /// (TPS) Invalid HCL1 state received. This may indicate a hardware failure.
    /// </summary>
    InvalidHcl1State = 1030,
    /// <summary>
    /// (TPS) Local adjustment locked.
    /// </summary>
    LocalAdjustmentLocked = 1031,
    /// <summary>
    /// (TPS) Local adjustment unlocked.
    /// </summary>
    LocalAdjustmentUnlocked = 1032,
    /// <summary>
    /// (TPS) Charge battery while instrument is operating.
    /// </summary>
    ChargeWhileOperating = 1033,
    /// <summary>
    /// (TPS) IMU azimuth established.
    /// </summary>
    ImuAzimuthEstablished = 1034,
    /// <summary>
    /// (TPS) Battery level above minimum operating threshold.
    /// </summary>
    BatteryAboveMinimum = 1035,
    /// <summary>
    /// (TPS) Vertical short span limit exceeded, full tilt compensation disabled.
    /// </summary>
    VerticalSpanLimitExceeded = 1036,
    /// <summary>
    /// (TPS) Vertical short span limit NOT exceeded, full tilt compensation enabled.
    /// </summary>
    VerticalSpanLimitNotExceeded = 1037,
    /// <summary>
    /// (TPS) ATR tilt invalid; tilt should be zero.
    /// </summary>
    AtrTiltInvalid = 1038,
    /// <summary>
    /// (TPS) Onboard communication software incompatible; instrument powered off.
    /// </summary>
    OnboardSoftwareIncompatible = 1039,
    /// <summary>
    /// (TPS) Increment() zero; motion too slow for aligning azimuth.
    /// </summary>
    MotionTooSlow = 1040,
    /// <summary>
    /// (TPS) Mode change of Increment switch in progress.
    /// </summary>
    IncrementModeChange = 1041,
    /// <summary>
    /// (TPS) ATR over heat condition; ATR needs some time to cool down.
    /// </summary>
    AtrOverheat = 1042,
    /// <summary>
    /// Starts the tracking block at 5001; 5014 to 5017 are unused.
    /// </summary>
    FewTiltEvents = 5001,
    /// <summary>
    /// Comm error found during tracking.
    /// </summary>
    TrackingCommError = 5002,
    /// <summary>
    /// Not tracked but responding (red).
    /// </summary>
    NotTracked = 5003,
    /// <summary>
    /// Tracked (green).
    /// </summary>
    TrackedGreen = 5004,
    /// <summary>
    /// No name is given beyond the member itself; keep its number.
    /// </summary>
    FirstTarget = 5005,
    /// <summary>
    /// Tracked (blue).
    /// </summary>
    TrackedBlue = 5006,
    /// <summary>
    /// Found multiple targets more than the tolerance deadband.
    /// </summary>
    MultipleTargetsOutsideDeadband = 5007,
    /// <summary>
    /// Searching.
    /// </summary>
    Searching = 5008,
    /// <summary>
    /// Comm lost completely.
    /// </summary>
    CommLost = 5009,
    /// <summary>
    /// Horizontal control over head.
    /// </summary>
    HorizontalControlOverHead = 5010,
    /// <summary>
    /// Found multiple targets inside the tolerance deadband.
    /// </summary>
    MultipleTargetsInsideDeadband = 5011,
    /// <summary>
    /// Predict after lock.
    /// </summary>
    PredictAfterLock = 5012,
    /// <summary>
    /// Found edge of prism while scanning.
    /// </summary>
    PrismEdgeFound = 5013,
    /// <summary>
    /// TS cannot be reconciled to match initial orientation.
    /// </summary>
    OrientationMismatch = 5018,
    /// <summary>
    /// Instrument still in old screen.
    /// </summary>
    OldScreen = 5019,
    /// <summary>
    /// Target test is in progress.
    /// </summary>
    TargetTestInProgress = 5020,
    /// <summary>
    /// Target test aborted; target not in cone.
    /// </summary>
    TargetTestNotInCone = 5021,
    /// <summary>
    /// Target test aborted; comm failure.
    /// </summary>
    TargetTestCommFailure = 5022,
    /// <summary>
    /// Target test completed successfully.
    /// </summary>
    TargetTestCompleted = 5023,
    /// <summary>
    /// Target test aborted; no target in view.
    /// </summary>
    TargetTestNoTarget = 5024,
    /// <summary>
    /// Target test completed; target out of range.
    /// </summary>
    TargetTestOutOfRange = 5025,
    /// <summary>
    /// Target test completed; hardware failure in instrument.
    /// </summary>
    TargetTestHardwareFailure = 5026,
    /// <summary>
    /// Heartbeat (ATR is left Closed-Unlocked).
    /// </summary>
    Heartbeat = 5027,
    /// <summary>
    /// Transitioning to screen with info.
    /// </summary>
    TransitionToScreen = 5028,
    /// <summary>
    /// Transitioning ATR to closed, this is the Auto Eyes Closed response.
    /// </summary>
    AtrClosing = 5030,
    /// <summary>
    /// Sits between AtrClosing and FsmTesting; 5029, 5033 and 5034 are skipped.
    /// </summary>
    AtrInUse = 5031,
    /// <summary>
    /// FSM testing, ignore from the UI standpoint. ATR message could also be App requesting that ATR reinit the I2C port.
    /// </summary>
    FsmTesting = 5032,
    /// <summary>
    /// SetupType Transfer in Progress.
    /// </summary>
    SetupTransfer = 5035,
    /// <summary>
    /// Boot In Progress.
    /// </summary>
    BootInProgress = 5036,
    /// <summary>
    /// ATR Updateable State.
    /// </summary>
    AtrUpdateable = 5037,
    /// <summary>
    /// The limits left and right, down and up come in pairs around TimerLimit.
    /// </summary>
    BeepWithoutMove = 5038,
    LimitLeft = 5039,
    LimitRight = 5040,
    /// <summary>
    /// At ATR timer limit but don't know direction (stop event).
    /// </summary>
    TimerLimit = 5041,
    LimitDown = 5042,
    LimitUp = 5043,
    /// <summary>
    /// Plane mirror invalid; prism target cannot be used.
    /// </summary>
    PlaneMirrorInvalid = 5044,
    /// <summary>
    /// Lock onto mirror; must switch to reflectorless signal to measure the target mirror.
    /// </summary>
    MirrorLock = 5045,
    /// <summary>
    /// Pairs with MirrorLock just before it.
    /// </summary>
    LeaveMirror = 5046,
    /// <summary>
    /// ATR mode Closed-Locked.
    /// </summary>
    AtrClosedLocked = 5047,
    /// <summary>
    /// ATR mode Open-Unlocked.
    /// </summary>
    AtrOpenUnlocked = 5048,
    /// <summary>
    /// ATR signal too weak to lock, but ATR is in Open-Unlocked mode.
    /// </summary>
    AtrSignalTooWeak = 5049,
    /// <summary>
    /// TiltError and the BadTrack values run 5050 to 5053, so keep them in sequence.
    /// </summary>
    TiltError = 5050,
    BadTrack = 5051,
    BadTrack2 = 5052,
    BadTrack3 = 5053,
    MirrorDown = 5054,
    /// <summary>
    /// ATR coming back on, app shouldn't do anything.
    /// </summary>
    AtrResuming = 5055,
    /// <summary>
    /// Sits between two ATR states; keep its number.
    /// </summary>
    ApplicationError = 5056,
    /// <summary>
    /// ATR overtemp, wait a bit.
    /// </summary>
    AtrOvertemperature = 5057,
    /// <summary>
    /// Unknown event.
    /// </summary>
    UnknownEvent = 5058,
    /// <summary>
    /// Follows UnknownEvent at 5058.
    /// </summary>
    AtrApplicationFault = 5059,
    /// <summary>
    /// NO MSG; passthru msg.
    /// </summary>
    PassThrough = 5060,
    /// <summary>
    /// Red LED; found lost while tracking.
    /// </summary>
    LostWhileTracking = 5061,
    /// <summary>
    /// Second member after LostWhileTracking at 5061.
    /// </summary>
    LostWhileTracking2 = 5062,
    /// <summary>
    /// QRL Beep; hey, can't set idle.
    /// </summary>
    CannotSetIdle = 5063,
    /// <summary>
    /// QRL Beep; hey, can't track sector.
    /// </summary>
    CannotTrackSector = 5064,
    /// <summary>
    /// Four tilt update codes, 5065 to 5068, followed by PoweringOff.
    /// </summary>
    TiltUpdate1 = 5065,
    TiltUpdate2 = 5066,
    TiltUpdateChange1 = 5067,
    TiltUpdateChange2 = 5068,
    PoweringOff = 5069,
    /// <summary>
    /// Unsupported state exception while passing this state event from TMOC to firmware (QF).
    /// </summary>
    UnsupportedState = 5070,
    /// <summary>
    /// Target gone.
    /// </summary>
    TargetGone = 5071,
    /// <summary>
    /// No beep.
    /// </summary>
    NoBeep = 5072,
    /// <summary>
    /// Lost ATR, need start ATR.
    /// </summary>
    AtrLost = 5073,
    /// <summary>
    /// Unknown exception.
    /// </summary>
    UnknownException = 5074,
    /// <summary>
    /// Numbers 5075 to 5077 close the tracking block before the module codes at 5994.
    /// </summary>
    SetupFinished = 5075,
    AtrClosedNotIdentified = 5076,
    State5077 = 5077,
    /// <summary>
    /// Module's <b>CurrentState</b> data item does not contain a listed state.
    /// </summary>
    UnlistedState = 5994,
    /// <summary>
    /// Switching from boot loader to application mode.
    /// </summary>
    BootLoaderToApplication = 5995,
    /// <summary>
    /// Switching from application to boot loader mode.
    /// </summary>
    ApplicationToBootLoader = 5996,
    /// <summary>
    /// Switching to a new subsystem.
    /// </summary>
    SubsystemSwitch = 5997,
    /// <summary>
    /// Initialized (power on).
    /// </summary>
    ModuleInitialized = 5998,
    /// <summary>
    /// Query failed; module may be off.
    /// Uninitialized Module (Power Off).
    /// </summary>
    ModuleUninitialized = 5999,
    /// <summary>
    /// Unknown state; the module state is unknown at this time.
    /// </summary>
    UnknownState = 6000,
    /// <summary>
    /// Low tilt alert.
    /// </summary>
    LowTiltAlert = 6001,
    /// <summary>
    /// Compensator error identifier.
    /// </summary>
    CompensatorError = 6050,
    /// <summary>
    /// Compensator occupied identifier.
    /// </summary>
    CompensatorOccupied = 6051,
    /// <summary>
    /// Compensator searching identifier.
    /// </summary>
    CompensatorSearching = 6052,
    /// <summary>
    /// Compensator tracking identifier.
    /// </summary>
    CompensatorTracking = 6053,
    /// <summary>
    /// Compensator height is above range identifier.
    /// </summary>
    CompensatorHeightAboveRange = 6054,
    /// <summary>
    /// Compensator on Identifier.
    /// </summary>
    CompensatorOn = 6055,
    /// <summary>
    /// Compensator off Identifier.
    /// </summary>
    CompensatorOff = 6056,
    /// <summary>
    /// Searching for target.
    /// </summary>
    SearchingTarget = 7001,
    /// <summary>
    /// Horizontal Control over Head.
    /// </summary>
    HorizontalControl = 7002,
    /// <summary>
    /// Laser Locked &amp; Tracking SB2 target.
    /// </summary>
    LockedSb2 = 7003,
    /// <summary>
    /// Battery Connected.
    /// </summary>
    BatteryConnected = 7004,
    /// <summary>
    /// Emergency Stop.
    /// </summary>
    EmergencyStop = 7005,
    /// <summary>
    /// Laser Locked &amp; Tracking SB3 target.
    /// </summary>
    LockedSb3 = 7006,
    /// <summary>
    /// ATR occupied.
    /// </summary>
    AtrOccupied = 7007,
    /// <summary>
    /// ATR searching.
    /// </summary>
    AtrSearching = 7008,
    /// <summary>
    /// Laser locked &amp; tracking SB5 target.
    /// </summary>
    LockedSb5 = 7009,
    /// <summary>
    /// Unknown locking response.
    /// </summary>
    UnknownLockingResponse = 7010,
    /// <summary>
    /// No locking response available yet.
    /// </summary>
    NoLockingResponse = 7011,
    /// <summary>
    /// Predict Position After Lock.
    /// </summary>
    PredictPositionAfterLock = 7012,
    /// <summary>
    /// Edge of prism found when scanning.
    /// </summary>
    PrismEdgeFoundScanning = 7013,
    /// <summary>
    /// DRC at stop end.
    /// </summary>
    DrcAtStop = 7014,
    /// <summary>
    /// Access denied.
    /// </summary>
    AccessDenied = 7015,
    /// <summary>
    /// Axis overloaded.
    /// </summary>
    AxisOverloaded = 7016,
    /// <summary>
    /// Transition from operating state to booting state in progress.
    /// </summary>
    TransitionToBooting = 7017,
    /// <summary>
    /// Invalid parameters.
    /// </summary>
    InvalidParameters = 7018,
    /// <summary>
    /// Target test completed; hardware failure in instrument.
    /// </summary>
    HardwareFailure = 7019,
    /// <summary>
    /// Still in operation state.
    /// </summary>
    StillOperating = 7020,
    /// <summary>
    /// Still in transition to booting.
    /// </summary>
    StillTransitioningToBooting = 7021,
    /// <summary>
    /// EDM not ready.
    /// </summary>
    EdmNotReady = 7022,
    /// <summary>
    /// Transition to "terminal connected" in progress.
    /// </summary>
    TerminalConnecting = 7023,
    /// <summary>
    /// Transition to "no terminal connected" in progress.
    /// </summary>
    TerminalDisconnecting = 7024,
    /// <summary>
    /// Heartbeat.
    /// </summary>
    Heartbeat2 = 7025,
    /// <summary>
    /// Very first time use.
    /// </summary>
    FirstUse = 7092,
    /// <summary>
    /// Initializing; int_down.
    /// </summary>
    Initializing = 7093,
    /// <summary>
    /// Stationary.
    /// </summary>
    Stationary = 7094,
    /// <summary>
    /// Preparing; prp.
    /// </summary>
    Preparing = 7095,
    /// <summary>
    /// Prepared; int_up; int_dhn.
    /// </summary>
    Prepared = 7096,
    /// <summary>
    /// Initialized; dhold; rough dock.
    /// </summary>
    InitializedDock = 7097,
    /// <summary>
    /// Locking; ofr_dhn.
    /// </summary>
    Locking = 7098,
    /// <summary>
    /// Soft docked; Meridian may not be aligned; ofd.
    /// </summary>
    SoftDocked = 7099,
    /// <summary>
    /// Failed.
    /// </summary>
    Failed = 7100,
    /// <summary>
    /// Hard docked.
    /// </summary>
    HardDocked = 7101,
    /// <summary>
    /// Parking; up.
    /// </summary>
    Parking = 7102,
    /// <summary>
    /// Offline, unknown state; off.
    /// </summary>
    Offline = 7103,
    /// <summary>
    /// Transition from one state to a different one.
    /// </summary>
    Transition = 7104,
    /// <summary>
    /// ATR is Off.
    /// </summary>
    AtrOff = 10000,
    /// <summary>
    /// EDM is Off.
    /// </summary>
    EdmOff = 10001,
    /// <summary>
    /// EGL is Off.
    /// </summary>
    EglOff = 10002,
    /// <summary>
    /// PS is On.
    /// </summary>
    PsOn = 10003,
    /// <summary>
    /// EDM is On.
    /// </summary>
    EdmOn = 10004,
    /// <summary>
    /// EDM is Active.
    /// </summary>
    EdmActive = 10005,
    /// <summary>
    /// ATR is On.
    /// </summary>
    AtrOn = 10006,
    /// <summary>
    /// ATR is Active.
    /// </summary>
    AtrActive = 10007,
    /// <summary>
    /// Target Found.
    /// </summary>
    TargetFound = 10008,
    /// <summary>
    /// Target Locked.
    /// </summary>
    TargetLocked = 10009,
    /// <summary>
    /// Target Tracked.
    /// </summary>
    TargetTracked = 10010,
    /// <summary>
    /// Numbers 10011 to 10027 are named by value only; keep the run so TargetLost stays at 10028.
    /// </summary>
    State10011 = 10011,
    State10012 = 10012,
    State10013 = 10013,
    State10014 = 10014,
    State10015 = 10015,
    State10016 = 10016,
    State10017 = 10017,
    State10018 = 10018,
    State10019 = 10019,
    State10020 = 10020,
    State10021 = 10021,
    State10022 = 10022,
    State10023 = 10023,
    State10024 = 10024,
    State10025 = 10025,
    State10026 = 10026,
    State10027 = 10027,
    /// <summary>
    /// The retro-reflector did not respond in a timely manner and it was declared to be lost.
    /// </summary>
    TargetLost = 10028,
    /// <summary>
    /// The target prism is within the required steering accuracy (deadband limit) of the TS and has been acquired.
    /// </summary>
    TargetAcquired = 10029,
    /// <summary>
    /// Multiple retro-reflector responses were detected.
    /// </summary>
    MultipleResponses = 10030,
    /// <summary>
    /// Unknown lock response.
    /// </summary>
    UnknownLockResponse = 10031,
    /// <summary>
    /// Illuminator is Off.
    /// </summary>
    IlluminatorOff = 10032,
    /// <summary>
    /// Illuminator is On.
    /// </summary>
    IlluminatorOn = 10033,
    /// <summary>
    /// Numbers 10034 to 10039 fill the gap up to PpcOff at 10040.
    /// </summary>
    State10034 = 10034,
    State10035 = 10035,
    State10036 = 10036,
    State10037 = 10037,
    State10038 = 10038,
    State10039 = 10039,

    /// <summary>
    /// PPC is Off.
    /// </summary>
    PpcOff = 10040,
    /// <summary>
    /// PPC is On.
    /// </summary>
    PpcOn = 10041,
    /// <summary>
    /// PPC is Active.
    /// </summary>
    PpcActive = 10042,
    /// <summary>
    /// Target interference detected.
    /// </summary>
    TargetInterference = 10043,
    /// <summary>
    /// Second target detected.
    /// </summary>
    SecondTarget = 10044,
    /// <summary>
    /// PCL searching.
    /// </summary>
    PclSearching = 10045,
    /// <summary>
    /// PCL occupied.
    /// </summary>
    PclOccupied = 10046,
    /// <summary>
    /// QIP on.
    /// </summary>
    QipOn = 10047,
    /// <summary>
    /// QIP off.
    /// </summary>
    QipOff = 10048,
    /// <summary>
    /// Initial state.
    /// </summary>
    InitialState = 50000,
    /// <summary>
    /// Connected.
    /// </summary>
    Connected = 50001,
    /// <summary>
    /// GPS3 initialized.
    /// </summary>
    Gps3Initialized = 50002,
    /// <summary>
    /// Uninitialized.
    /// </summary>
    Uninitialized = 50003,
    /// <summary>
    /// Ready literal: J.
    /// </summary>
    ReadyJ = 50004,
    /// <summary>
    /// Ready literal: K.
    /// </summary>
    ReadyK = 50005,
    /// <summary>
    /// Ready literal: F.
    /// </summary>
    ReadyF = 50006,
    /// <summary>
    /// Ready literal: L.
    /// </summary>
    ReadyL = 50007,
    /// <summary>
    /// Ready literal: M.
    /// </summary>
    ReadyM = 50008,
    // The camera flags of IsCameraSupported (cameras 1 to 4), as SupportsCameraInfo tests them.
    OverviewCamera = PrismEdgeFoundScanning,
    PrimaryCamera = NoLockingResponse,
    TelescopeCamera = PredictPositionAfterLock,
    PlummetCamera = AxisOverloaded,
    // The code gives no ids for these: ids of the 7001-7025 block no other test uses, in BuildInterfaces order.
    TiltSensor = 7001,
    LaserPointer = 7002,
    Connectivity = 7003,
    MeasurementProgram = 7004,
    SetupProgram = 7005,
    PowerSupply = 7006,
}

/// <summary>
/// Values 0 to 38 are a single run; names after 17 are by value only.
/// </summary>
internal enum FunctionErrorCode : uint
{
    /// <summary>
    /// None
    /// </summary>
    None = 0u,
    /// <summary>
    /// Prism
    /// </summary>
    Prism = 1u,
    /// <summary>
    /// Fast Prism
    /// </summary>
    FastPrism = 2u,
    /// <summary>
    /// Tracking Prism
    /// </summary>
    TrackingPrism = 3u,
    /// <summary>
    /// Reflector less
    /// </summary>
    Reflectorless = 4u,
    /// <summary>
    /// Fast Reflector less
    /// </summary>
    FastReflectorless = 5u,
    /// <summary>
    /// Tracking Reflector less
    /// </summary>
    TrackingReflectorless = 6u,
    /// <summary>
    /// Infinity
    /// </summary>
    Infinity = 7u,
    /// <summary>
    /// Normal mode
    /// </summary>
    Normal = 8u,
    /// <summary>
    /// Fast mode
    /// </summary>
    Fast = 9u,
    /// <summary>
    /// Precise mode
    /// </summary>
    Precise = 10u,
    /// <summary>
    /// Pulse mode
    /// </summary>
    Pulse = 11u,
    /// <summary>
    /// Visible laser pointer
    /// </summary>
    LaserPointer = 12u,
    /// <summary>
    /// Short prism
    /// </summary>
    ShortPrism = 13u,
    /// <summary>
    /// Single prism
    /// </summary>
    SinglePrism = 14u,
    /// <summary>
    /// Kept by number to fill the gap between 14 and 16.
    /// </summary>
    Value15 = 15u,
    /// <summary>
    /// MT sprint prism
    /// </summary>
    MtSprintPrism = 16u,
    /// <summary>
    /// Right angle circular prism
    /// </summary>
    RightAngleCircularPrism = 17u,
    /// <summary>
    /// From 18 on, the function error codes the driver reads from the header (38 has no name).
    /// </summary>
    EdmSlip = 18u,
    EdmUserSw = 19u,
    EdmMissPulse = 20u,
    EdmNoPRF = 21u,
    EdmSafety = 22u,
    EdmEnif = 23u,
    EdmApdAlarm = 24u,
    EdmHighTemp = 25u,
    EdmOverHeat = 26u,
    EdmCoeffMissing = 27u,
    SRXLaserTempTimeout = 28u,
    EdmFatInterruptProblem = 29u,
    EdmSnsReadRetriesExceeded = 30u,
    EdmRfeInterruptProblem = 31u,
    EdmFpgaReadProblem = 32u,
    TrackingInvalidResult = 33u,
    ChosenTargetOutsideTargetFrame = 34u,
    TargetFrameTooSmall = 35u,
    TemplateMatchingFramesTooSmall = 36u,
    ProbablyBadTemplateMatching = 37u,
    Value38 = 38u,
    // Codes 1 to 17 under their function error names.
    AbsAngleLost = 1u,
    CommunicationProblem = 2u,
    TimeSyncProblem = 3u,
    FpgaError = 4u,
    CalibrationNeeded = 5u,
    NoPreciseAngEventsInRsp = 6u,
    ServoFriction = 7u,
    InvalidEdm = 8u,
    PllAlarm = 9u,
    EndStop = 10u,
    TiltFW = 11u,
    NoPreciseAngEventsInTrk = 12u,
    MotionTimeout = 13u,
    MemAreaCorrupt = 14u,
    GwiSpiError = 15u,
    EdmGwiFlagLost = 16u,
    EdmFlagWrite = 17u,
}

/// <summary>
/// Status code.
/// Indicates instrument is detected by Joint Agent at beginning of current mission.
/// </summary>
internal enum InstrumentModel : byte
{
    /// <summary>
    /// Logging database not present.
    /// </summary>
    NoLoggingDatabase = 3,
    /// <summary>
    /// Memory database in RAM.
    /// </summary>
    MemoryDatabase = 5,
    /// <summary>
    /// TS01.
    /// </summary>
    Ts01 = 16,
    /// <summary>
    /// TM30.
    /// </summary>
    Tm30 = 17,
    /// <summary>
    /// S-Series.
    /// </summary>
    SSeries = 18,
    /// <summary>
    /// QS, SPS900.
    /// </summary>
    QsSps900 = 19,
    /// <summary>
    /// Trimvista TS01.
    /// </summary>
    TrimvistaTs01 = 20,
    /// <summary>
    /// SPS700 with VX.
    /// </summary>
    Sps700Vx = 21,
    /// <summary>
    /// S8.
    /// </summary>
    S8 = 22,
    /// <summary>
    /// VX.
    /// </summary>
    Vx = 23,
    /// <summary>
    /// SPS900 with VX.
    /// </summary>
    Sps900Vx = 24,
    /// <summary>
    /// SPS700 with ZF.
    /// </summary>
    Sps700Zf = 25,
    /// <summary>
    /// SPS900 with ZF.
    /// </summary>
    Sps900Zf = 26,
    /// <summary>
    /// Not detected.
    /// </summary>
    NotDetected = 100,
    /// <summary>
    /// Undefined model.
    /// </summary>
    Undefined = 255,
}
