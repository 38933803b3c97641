using System;

namespace TorvaDor.Interfaces.CommunicationQuality
{
    /// <summary>
    /// Raised when the quality of the radio link changed.
    /// </summary>
    public class LinkQualityChangedEventArgs : EventArgs
    {
    }
}
