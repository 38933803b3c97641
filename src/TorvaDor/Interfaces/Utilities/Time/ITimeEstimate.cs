using System;

namespace TorvaDor.Interfaces.Utilities.Time
{
    /// <summary>
    /// How long an operation has run, how long it still runs, and how long it runs in all.
    /// </summary>
    public interface ITimeEstimate
    {
        TimeSpan TimeElapsed { get; }

        TimeSpan TimeRemaining { get; }

        TimeSpan PredictedDuration { get; }
    }
}
