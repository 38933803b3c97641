namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Simple class, that handles GenericErrorEvent or other external events
    /// </summary>
    internal class GenericDeviceHandler : DeviceHandlerBase
    {
        /// <summary>
        /// No state of its own; all handling comes from DeviceHandlerBase.
        /// </summary>
        public GenericDeviceHandler()
        {
        }
    }
}
