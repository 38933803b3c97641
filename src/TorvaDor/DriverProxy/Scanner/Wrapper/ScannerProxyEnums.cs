namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    /// <summary>
    ///     The type of Point format that is used.
    /// </summary>
    public enum PointFormatTypeProxy
    {
        /// <summary>
        /// Values are set explicitly, and each format only adds fields to the one before, so the
        /// numeric order follows how much data each point carries.
        /// </summary>
        PointFormat_CartesianCoordinates = 0,
        PointFormat_CartesianCoordinatesAndLuminance = 1,
        PointFormat_CartesianCoordinatesLuminanceRGB = 2 
    };

    /// <summary>
    ///     The types of Presets available.
    /// </summary>
    public enum PresetTypeProxy
    {
        /// <summary>
        /// Only the first preset is numbered; the rest count up from zero, so inserting a member
        /// shifts every later value.
        /// </summary>
        PresetType_Coarse = 0,
        PresetType_Standard,
        PresetType_Fine,
        PresetType_SuperFine
    };
    
    /// <summary>
    ///     The types of resolution available.
    /// </summary>
    public enum ResolutionTypeProxy
    {
        /// <summary>
        /// Later members take implicit values 1 to 6 by position, so appending is the only
        /// reorder-free way to add a mode.
        /// </summary>
        ResolutionType_Angular = 0,
        ResolutionType_Spatial,
        ResolutionType_PresetAngles,
        ResolutionType_PresetSpatials,
        ResolutionType_TimeBased,
        ResolutionType_Speed,
        ResolutionType_PresetSpeed
    };

    /// <summary>
    ///     The types of Scan Storage.
    /// </summary>
    public enum ScanManageTypeProxy
    {
        ScanManageType_InternalStorage = 0,
        ScanManageType_ExternalStorage
    };

    /// <summary>
    ///     Scan state
    /// </summary>
    public enum ScanStateProxy
    {
        /// <summary>
        /// Idle is zero, so a default or uninitialised state value reads as idle.
        /// </summary>
        ScanState_Idle = 0,
        ScanState_Starting,
        ScanState_Running,
        ScanState_PostProcessing,
        ScanState_Suspending,
        ScanState_Suspended,
        ScanState_Resuming,
        ScanState_Stopping
    };
}
