/*
 * Simulates a total station's status lights for the mock driver. It holds one sequence of light
 * configurations, which starts with Phone, Bluetooth and Tilt lights off at brightness 100, and
 * callers can read or replace that sequence. Reads and writes first let the mock sensor raise any
 * pending errors, then wait 100 through the simulator before touching the stored sequence.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Driver.MockBase;
using TorvaDor.DriverCommon.Interfaces.StatusLight;
using TorvaDor.Interfaces.StatusLight;

namespace TorvaDor.Driver.MockTotalStation.Features
{
    public class SsiStatusLight : SsiStatusLightBase
    {
        /// <summary>
        /// Holds either the lazy default sequence or whatever sequence the last successful set call
        /// passed in; it is stored by reference.
        /// </summary>
        private IEnumerable<IStatusLightConfiguration> _statusLightConfigurations;
        private readonly MockSensor _sensor;

        public SsiStatusLight(MockSensor sensor)
        {
            _sensor = sensor;
            // The iterator is not run here; each later enumeration builds fresh configuration
            // objects.
            this._statusLightConfigurations = this.CreateDefaultConfiguration();
        }

        private IEnumerable<IStatusLightConfiguration> CreateDefaultConfiguration()
        {
            yield return new StatusLightConfiguration(StatusLightType.Phone, 100, StatusLightState.Off, GetStates());
            yield return new StatusLightConfiguration(StatusLightType.Bluetooth, 100, StatusLightState.Off, GetStates());
            yield return new StatusLightConfiguration(StatusLightType.Tilt, 100, StatusLightState.Off, GetStates());
        }

        public override IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
        {
            yield return StatusLightType.Phone;
            yield return StatusLightType.Bluetooth;
            yield return StatusLightType.Tilt;
        }

        public override IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type)
        {
            if (!this.IsSupported(type))
            {
                throw new ArgumentException($"StatusLightType {type} is not supported");
            }

            // New configurations default to On, unlike the Off defaults used at construction.
            return new StatusLightConfiguration(type, 100, StatusLightState.On, GetStates());
        }

        public override IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration()
        {
            this._sensor.ThrowSensorErrors();
            MockSimulatorBase.WaitTimeOut(100);
            // Returns the stored sequence itself, so callers enumerate the same instance that a
            // set call supplied.
            return this._statusLightConfigurations;
        }

        public override void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration)
        {
            this._sensor.ThrowSensorErrors();
            // Every entry is checked before anything is stored, so a brightness of 101 anywhere
            // throws and leaves the previous configuration in place.
            foreach (var statusLightConfiguration1 in statusLightConfiguration)
            {
                if (statusLightConfiguration1.Brightness < 0)
                {
                    throw new ArgumentOutOfRangeException("Min is 0");
                }

                if (statusLightConfiguration1.Brightness > 100)
                {
                    throw new ArgumentOutOfRangeException("Max is 100");
                }
            }

            MockSimulatorBase.WaitTimeOut(100);
            this._statusLightConfigurations = statusLightConfiguration;
        }

        /// <summary>
        /// Lists the four states, in this order, that each configuration built here can take.
        /// </summary>
        private static IEnumerable<StatusLightState> GetStates()
        {
            yield return StatusLightState.Off;
            yield return StatusLightState.On;
            yield return StatusLightState.Pulsating;
            yield return StatusLightState.PowerSave;
        }
    }
}
