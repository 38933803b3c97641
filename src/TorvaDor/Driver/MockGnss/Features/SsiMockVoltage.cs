namespace TorvaDor.Driver.MockGnss.Features
{
    /// <summary>
    /// The voltage of the simulated receiver. Its supply is read through the power sources that
    /// SsiPower offers, so this feature only names the power interface type and the sensor offers
    /// it once.
    /// </summary>
    public class SsiMockVoltage : ISsiInterface
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SsiMockVoltage"/> class.
        /// </summary>
        /// <param name="sensor">The sensor of the receiver.</param>
        public SsiMockVoltage(MockSensor sensor)
        {
        }

        /// <summary>
        /// Gets the power interface type.
        /// </summary>
        public InterfaceType InterfaceType => InterfaceType.Power;
    }
}
