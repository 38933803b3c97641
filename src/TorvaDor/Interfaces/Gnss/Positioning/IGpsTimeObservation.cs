using System;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// GPS time of the update and the GPS to UTC offset in seconds.
    /// </summary>
    public interface IGpsTimeObservation : IObservation
    {
        DateTime GpsTime { get; }
        int GpsUtcOffset { get; }
    }
}
