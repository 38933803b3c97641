using System;

namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// Raised when the bridge is updated.
    /// </summary>
    public class BridgeUpdateEventArgs : EventArgs
    {
    }
}
