/*
 * Immutable holder for one captured angle offset, passed from StashOffset to ApplyOffset.
 */
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Angle
{
    public sealed class OffsetStash
    {
        public double Offset { get; } = double.NaN;

        public OffsetStash(double offset)
        {
            Offset = offset;
        }
    }
}
