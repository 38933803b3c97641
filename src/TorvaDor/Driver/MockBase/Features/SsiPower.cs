/*
 * Simulates a two-battery power supply driven by the simulator's instrument timer, which the
 * constructor subscribes to. Each tick drains the current battery by one. When A is empty the
 * source switches to B. When B is empty it switches to external power and marks both batteries as
 * charging. While on external power, both batteries gain one per tick until A reaches 100, and
 * then A becomes the source again. _chargingEnabled ties the tick logic to GetPowerSources, which
 * lists the charger only while charging.
 */
using System;
using System.Collections.Generic;
using TorvaDor.Driver.MockBase;
using TorvaDor.DriverCommon.Interfaces.Power;
using TorvaDor.Interfaces.Power;

namespace TorvaDor.Driver.MockBase.Features
{
    public class SsiPower : SsiPowerBase
    {
        private readonly MockSensorBase _sensor;

        private readonly InternalBattery _batteryA = new SimulatedBattery("Internal A");
        private readonly InternalBattery _batteryB = new SimulatedBattery("Internal B");
        private readonly ExternalPower _externalPower = new ExternalPower("Charger", ExternalPowerState.On);

        /// <summary>
        /// Set when both batteries are drained and cleared once A reaches 100.
        /// </summary>
        private bool _chargingEnabled;


        public SsiPower(MockSensorBase sensor)
        {
            _sensor = sensor;

            _sensor.Simulator.InstrumentTimerTicks += _simulatorTicked;
            CurrentPowerSource = _batteryA;
        }


        /// <summary>
        /// Matches the exact requested type, so asking for IPowerSource or a concrete class yields
        /// nothing; IInternalBattery yields A then B.
        /// </summary>
        public override IEnumerable<TPowerSource> GetPowerSources<TPowerSource>()
        {
            if(typeof(TPowerSource) == typeof(IInternalBattery))
                yield return (TPowerSource) (IPowerSource) _batteryA;

            if(typeof(TPowerSource) == typeof(IInternalBattery))
                yield return (TPowerSource) (IPowerSource) _batteryB;

            if(typeof(TPowerSource) == typeof(IExternalPower) && _chargingEnabled)
                yield return (TPowerSource) (IPowerSource) _externalPower;
        }


        private void _simulatorTicked(object sender, EventArgs e)
        {
            // If external power is available, simulate charging.
            ExternalPower ePower = CurrentPowerSource as ExternalPower;
            if(ePower != null)
            {
                // Both drained batteries start charging from 0 and rise together, so A reaches 100
                // after 100 ticks.
                _batteryA.Level++;
                _batteryB.Level++;

                if(_batteryA.Level == 100)
                {
                    _batteryA.ChargingState = BatteryChargingState.Discharging;
                    _batteryB.ChargingState = BatteryChargingState.Discharging;

                    // The tick then falls through to the discharge block with A as the source, so
                    // A drops to 99 in that same tick and a second event fires.
                    CurrentPowerSource = _batteryA;
                    _chargingEnabled = false;
                }

                // Raised on every charging tick, not only when the source changes.
                OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
            }

            // If internal battery is present, simulate discharging.
            InternalBattery iBattery = CurrentPowerSource as InternalBattery;
            if(iBattery != null)
            {
                if(iBattery.Level != 0)
                {
                    iBattery.Level--;
                }
                else
                {
                    if(iBattery == _batteryA)
                    {
                        CurrentPowerSource = _batteryB; // Switch batteries.
                        OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
                        // Returning here skips the event at the end of the method, so switching to
                        // B raises a single event.
                        return;
                    }

                    // Only reached when B is empty, because the branch above returns when A is
                    // empty.
                    CurrentPowerSource = _externalPower; // Battery empty, go to external power.

                    _batteryA.ChargingState = BatteryChargingState.Charging;
                    _batteryB.ChargingState = BatteryChargingState.Charging;
                    _chargingEnabled = true;
                }

                // Raised on every discharge tick as well as on the switch to external power.
                OnCurrentPowerSourceChanged(_sensor, new PowerSourceEventArgs(CurrentPowerSource));
            }
        }


        /// <summary>
        ///     Battery used for testing.
        /// </summary>
        private class SimulatedBattery : InternalBattery
        {
            public SimulatedBattery(string name)
                : base(name, 100, BatteryChargingState.Discharging, BatteryState.Ok)
            {
            }


            /// <summary>
            /// Thresholds: Level 4 gives Empty, 19 gives Low and 20 gives Ok.
            /// </summary>
            protected override BatteryState GetStateInternal()
            {
                if(Level < 5)
                    return BatteryState.Empty;

                if(Level < 20)
                    return BatteryState.Low;

                return BatteryState.Ok;
            }
        }
    }
}
