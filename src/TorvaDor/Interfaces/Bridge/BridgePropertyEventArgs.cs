using System;

namespace TorvaDor.Interfaces.Bridge
{
    /// <summary>
    /// Raised when a property of the bridge changed.
    /// </summary>
    public class BridgePropertyEventArgs : EventArgs
    {
    }
}
