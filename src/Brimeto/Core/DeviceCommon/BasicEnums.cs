namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Numbers are part of the protocol. Do not renumber.
    /// </summary>
    internal enum BackgroundTaskId : uint
    {
        /// <summary>
        /// The tracking actions.
        /// </summary>
        Tracking = 1,

        /// <summary>
        /// The video actions.
        /// </summary>
        Video = 2
    }

    /// <summary>
    /// Values start at 1, so 0 is not a valid mode.
    /// </summary>
    internal enum BounceMode : uint
    {
        Single = 1,
        Continuous = 2
    }
}
