/*
 * Fine and coarse measurement modes, plus a NotStarted value.
 */
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.Model;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Measurement
{
    public enum MeasurementMode
    {
        Fine,
        Coarse,
        NotStarted
    }
}
