namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using TorvaDor.DriverCommon.Interfaces.Gnss;

    /// <summary>
    /// Option codes: the code "initpos:latitude,longitude,height;" places the simulated receiver.
    /// </summary>
    public class SsiOptionCode : SsiOptionCodeBase
    {
        private readonly MockSensor sensor;

        public SsiOptionCode(MockSensor sensor)
        {
            this.sensor = sensor;
        }

        public override void InstallOptionCode(string code)
        {
            this.sensor.ThrowSensorErrors();
            this.sensor.Simulator.SetStartPosition(code);
        }
    }
}
