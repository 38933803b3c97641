using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Speed mode of the measurement.
    /// </summary>
    public interface IMeasurementParameterMode : IMeasurementParameter
    {
        IEnumerable<MeasurementMode> ListSupportedMeasurementModes();
        MeasurementMode Mode { get; set; }
    }
}
