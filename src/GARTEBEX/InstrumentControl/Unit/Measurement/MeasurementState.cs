/*
 * Phases of a measurement run: idle, starting, measuring and stopping.
 */
namespace GARTEBEX.InstrumentControl.Unit.Measurement
{
    public enum MeasurementState
    {
        NotMeasuring,
        Starting,
        Measuring,
        Stopping
    }
}
