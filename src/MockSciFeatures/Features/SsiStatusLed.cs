using TorvaDor;
using TorvaDor.Driver.MockTotalStation;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// The status LED of the simulated instrument. It is the status light that SsiStatusLight
    /// offers, so this feature only names the status light interface type and the sensor offers it
    /// once.
    /// </summary>
    public class SsiStatusLed : ISsiInterface
    {
        public SsiStatusLed(MockSensor sensor)
        {
        }

        public InterfaceType InterfaceType => InterfaceType.StatusLight;
    }
}
