/*
 * Registers a mock total-station driver whose sensor is backed by a new MockSimulator and exposes
 * a fixed list of feature interfaces. MockDriver builds its driver information and a MockSensor.
 * The sensor hands the simulator to its base class, keeps it as a typed property, and lazily
 * yields one feature object per interface, each bound to the sensor.
 */
using System.Collections.Generic;
using TorvaDor.Driver.MockBase;
using TorvaDor.Driver.MockBase.Features;
using TorvaDor.Driver.MockTotalStation.Features;
using TorvaDor.DriverCommon;

namespace TorvaDor.Driver.MockTotalStation
{
    // Specifies the driver handling routine for the specified type
    [SensorDriver(typeof(MockSciDriverInformation))]
    // Implementation of a simple sensor driver mock.
    public class MockDriver : MockDriverBase
    {
        /// <summary>
        /// Private, so no code outside this class can construct it with new.
        /// </summary>
        private MockDriver(IApplicationLicense license)
         : base(license)
        {
        }

        // Driver information, which is useful for the System Configuration Interface (SCI).
        protected override IDriverInformation CreateDriverInformation()
        {
            return new MockSciDriverInformation();
        }

        // Create a mock sensor.
        protected override ISensor CreateSensorInternal()
        {
            // Each call creates a new simulator, so each sensor gets its own simulator state.
            return new MockSensor(this, new MockSimulator());
        }
    }

    // Implementation of the sensor interface using MockSciFeatures.
    public class MockSensor : MockSensorBase
    {
        internal MockSensor(MockDriverBase driver, MockSimulator simulator)
            : base(driver, simulator)
        {
            // Keeps the same instance passed to the base, typed as MockSimulator so callers reach
            // the concrete simulator.
            Simulator = simulator;
        }

        // This method creates the collection of features exposed by the sensor.
        protected override IEnumerable<ISsiInterface> CreateInterfaces()
        {
            // Because this is an iterator, features are built only when enumerated, and each new
            // enumeration builds new instances.
            yield return new SsiSensorProperties(this);
            yield return new SsiTemperature(this);
            yield return new SsiPressure(this);
            yield return new SsiPpmCorrectionParameter(this);
            yield return new SsiPower(this);
            yield return new SsiStatusLight(this);
            // Qualified names take the MockSciFeatures.Features versions; unqualified features
            // resolve through the using directives.
            yield return new MockSciFeatures.Features.SsiDistanceMeasurement(this);
            yield return new MockSciFeatures.Features.SsiAngleMeasurement(this);
            yield return new MockSciFeatures.Features.SsiEdmMode(this);
            yield return new SsiServo(this);
            yield return new MockSciFeatures.Features.SsiTracking(this);
            yield return new MockSciFeatures.Features.SsiPointSearch(this);
            yield return new SsiJoystick(this);
            yield return new MockSciFeatures.Features.SsiReflector(this);
            yield return new MockSciFeatures.Features.SsiLaserPointer(this);
            yield return new SsiTiltCompensator(this);
            yield return new MockSciFeatures.Features.SsiSignal(this);
            yield return new MockSciFeatures.Features.SsiStatusLed(this);
            yield return new SsiTilt(this);
            yield return new MockSciFeatures.Features.SsiAutomaticTargetRecognition(this);
            yield return new SsiHorizontalAngleAdjustment(this);
        }

        /// <summary>
        /// The setter is private and only the constructor assigns it.
        /// </summary>
        public MockSimulator Simulator { get; private set; }
    }
}
