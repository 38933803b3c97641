using System;

namespace TorvaDor.Interfaces.Utilities.Time
{
    /// <summary>
    /// How long an operation has run, how long it still runs, and how long it runs in all.
    /// </summary>
    public class TimeEstimate : ITimeEstimate
    {
        /// <summary>
        /// Initializes a new instance of the TimeEstimate class with all times zero.
        /// </summary>
        public TimeEstimate()
            : this(TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeEstimate class for an operation not yet started.
        /// </summary>
        /// <param name="predictedDuration">How long the operation runs in all.</param>
        public TimeEstimate(TimeSpan predictedDuration)
            : this(TimeSpan.Zero, predictedDuration, predictedDuration)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeEstimate class.
        /// </summary>
        public TimeEstimate(TimeSpan timeElapsed, TimeSpan timeRemaining, TimeSpan predictedDuration)
        {
            TimeElapsed = timeElapsed;
            TimeRemaining = timeRemaining;
            PredictedDuration = predictedDuration;
        }

        public TimeSpan TimeElapsed { get; private set; }

        public TimeSpan TimeRemaining { get; private set; }

        public TimeSpan PredictedDuration { get; private set; }
    }
}
