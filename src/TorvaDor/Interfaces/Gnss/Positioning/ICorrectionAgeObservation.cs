using System;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The age of the corrections used for the position.
    /// </summary>
    public interface ICorrectionAgeObservation : IObservation
    {
        TimeSpan Age { get; }
    }
}
