namespace Brimeto.Core.Core
{
    /// <summary>
    /// Different device types
    /// </summary>
    internal enum DeviceType : byte
    {
        /// <summary>
        /// Virtual category used only for tests
        /// </summary>
        Test = 0x64,

        /// <summary>
        /// Device type for supervisor devices
        /// </summary>
        Supervisor = 0xFF
    }
}
