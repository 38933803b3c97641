using System;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Time of the observation.
    /// </summary>
    public interface ITimeObservation : IObservation
    {
        DateTime TimeUtc { get; }
        long TickCount { get; }
    }
}
