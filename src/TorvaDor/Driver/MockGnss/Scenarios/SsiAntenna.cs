/*
 * Adapts the mock sensor's simulator to the antenna interface. Reads build an internal or external
 * antenna from the type, serial number and height stored in the simulator. Writes send an
 * antenna's height, and for non-internal antennas also its ID and serial number, back to the
 * simulator. Both methods check the sensor's errors before touching the simulator.
 */
namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Antenna;
    using TorvaDor.Interfaces.Gnss.Antenna;

    /// <summary>
    /// Antenna: the internal antenna of the simulated receiver and the external antenna last set,
    /// each with its height.
    /// </summary>
    public class SsiAntenna : SsiAntennaBase
    {
        /// <summary>
        /// One shared array, so both antenna kinds report vertical measurement only.
        /// </summary>
        private static readonly MeasurementMethod[] MeasurementMethods = { MeasurementMethod.Vertical };

        private readonly MockSensor sensor;

        public SsiAntenna(MockSensor sensor)
        {
            this.sensor = sensor;
        }

        public override IEnumerable<AntennaType> ListSupportedAntennaTypes()
        {
            yield return AntennaType.Internal;
            yield return AntennaType.External;
        }

        public override IAntenna GetAntenna(AntennaType type)
        {
            this.sensor.ThrowSensorErrors(true);
            var simulator = this.sensor.Simulator;
            // Any type other than Internal, not just External, takes the external branch below.
            if (type == AntennaType.Internal)
            {
                var height = simulator.GetInternalAntennaHeight();
                // The height object is passed whole and its AntennaHeight value is also passed on
                // its own.
                return new AntennaInternal(simulator.GetInternalAntennaType(), simulator.GetInternalAntennaSn(), height, MeasurementMethods, height.AntennaHeight);
            }

            var antennaHeight = simulator.GetAntennaHeight();
            return new AntennaExternal(simulator.GetAntennaTypeLastSet(), simulator.GetAntennaSnLastSet(), antennaHeight, MeasurementMethods, antennaHeight.AntennaHeight);
        }

        public override void SetAntenna(IAntenna antenna)
        {
            if (antenna == null)
            {
                throw new ArgumentNullException("antenna");
            }

            this.sensor.ThrowSensorErrors();
            // For internal antennas only the height is written; the ID and serial number are
            // ignored.
            if (antenna.Type == AntennaType.Internal)
            {
                this.sensor.Simulator.SetInternalAntennaHeight(antenna.HeightConfiguration);
                return;
            }

            this.sensor.Simulator.SetAntenna(antenna.ID, antenna.SerialNumber);
            this.sensor.Simulator.SetGPSAntennaHeight(antenna.HeightConfiguration);
        }
    }
}
