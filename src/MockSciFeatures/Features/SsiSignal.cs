using TorvaDor;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// The EDM signal of the simulated instrument. Its strength is an observation of a
    /// measurement, which SsiDistanceMeasurement makes; the simulator has no signal strength, so
    /// this feature only names the measurement interface type and the sensor offers it once.
    /// </summary>
    public class SsiSignal : ISsiInterface
    {
        public SsiSignal(MockSensor sensor)
        {
        }

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Measurement;
    }
}
