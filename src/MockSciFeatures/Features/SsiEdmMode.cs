using TorvaDor;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// The EDM mode of the simulated instrument. It is the mode parameter of a measurement, which
    /// SsiDistanceMeasurement takes; the simulator measures distances one way only, so this
    /// feature only names the measurement interface type and the sensor offers it once.
    /// </summary>
    public class SsiEdmMode : ISsiInterface
    {
        public SsiEdmMode(MockSensor sensor)
        {
        }

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Measurement;
    }
}
