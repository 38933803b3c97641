using TorvaDor;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.Interfaces.TotalStation;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// The laser pointer of the simulated instrument. It is the laser of the direct reflex target
    /// (UseLaserPointer), which SsiReflector creates and sets, so this feature only names the
    /// target interface type and the sensor offers the targets once, through SsiReflector.
    /// </summary>
    public class SsiLaserPointer : ISsiInterface
    {
        public SsiLaserPointer(MockSensor sensor)
        {
        }

        public InterfaceType InterfaceType => InterfaceTypeTotalStation.Target;
    }
}
