/*
 * Immutable, serializable pair of a count and a time span, both set once in the constructor.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit
{
    [Serializable]
    public sealed class EstimateResult
    {
        public long Count { get; }
        public TimeSpan Time { get; }

        public EstimateResult(long count, TimeSpan time)
        {
            Count = count;
            Time = time;
        }
    }
}
