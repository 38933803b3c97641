using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// The position rate.
    /// </summary>
    public interface IPositioningParameterRate : IPositioningParameter
    {
        PositionRate Rate { get; set; }
        IEnumerable<PositionRate> ListSupportedPositionRates();
    }
}
