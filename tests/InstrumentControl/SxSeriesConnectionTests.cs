using System;
using System.Collections.Concurrent;
using System.Threading;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Angle;
using GARTEBEX.InstrumentControl.Unit.Measurement;
using GARTEBEX.InstrumentControl.Unit.Scan;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.Model.Raw;
using Messages;
using Xunit;

namespace Tests.InstrumentControl
{
    /// <summary>
    /// The SX-Series (stubs/SxInstrument) opened through InstrumentManagement over the radio 021
    /// offers it, the radio link pointed at the stand-in by XNP_RADIO_PEER. It runs alone: the
    /// SX-Series driver registers its message types without a lock, and Init replaces the host.
    /// </summary>
    [CollectionDefinition("SX-Series controller", DisableParallelization = true)]
    [Collection("SX-Series controller")]
    public class SxSeriesConnectionTests
    {
        /// <summary>
        /// Opens a controller for the SX-Series on a stand-in instrument over the radio, runs the
        /// job on it and closes it.
        /// </summary>
        internal static void WithSxSeries(Action<IInstrumentControl> job)
        {
            using (var instrument = SxInstrument.Start(0))
            {
                Environment.SetEnvironmentVariable("XNP_RADIO_PEER", "127.0.0.1:" + instrument.Port);
                Environment.SetEnvironmentVariable("CSI_BLUETOOTH_DEVICE", "00:11:22:33:44:55,7,SX");
                try
                {
                    InstrumentManagement.Init(Tests.Drivers.Host.Unrestricted, string.Empty);
                    var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSXSeries);
                    var radio = BluetoothConnectionParameter.CreateFromHardwareAddress("001122334455");
                    Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.RadioSingle, radio));
                    job(control);
                    Assert.True(control.CloseConnection());
                    control.Dispose();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("XNP_RADIO_PEER", null);
                    Environment.SetEnvironmentVariable("CSI_BLUETOOTH_DEVICE", null);
                }
            }
        }

        [Fact]
        public void OpensTheSxSeriesOverTheRadioTurnsToThePrismAndMeasuresIt()
        {
            WithSxSeries(control =>
            {
                // The SX-Series starts on its direct reflex (a laser pointer target, which 021
                // doesn't map): the prism is chosen first.
                Assert.True(control.GetUnitControl(UnitType.Target, out ITargetUnitControl target));
                Assert.True(target.SetTarget(target.CreatePrismTarget()));
                Assert.True(control.GetUnitControl(UnitType.Servo, out IServoUnitControl servo));
                Assert.True(control.GetUnitControl(UnitType.Angle, out IAngleUnitControl angle));
                servo.TurnToAngles((Angle)0.5, (Angle)1.55);
                Assert.True(SpinWait.SpinUntil(() => Math.Abs(angle.GetStableAngles().HorizontalAngle.Raw - 0.5) < 1e-4, 10000));

                Assert.True(control.GetUnitControl(UnitType.Measurement, out IMeasurementUnitControl measurement));
                var results = new BlockingCollection<IMeasurements>();
                measurement.RegisterEvent(results.Add);
                Assert.True(measurement.StartMeasurement(MeasurementMode.Fine, 1));
                Assert.True(results.TryTake(out var result, 5000));
                Assert.Equal(25.0, result.SlopeDistance.Raw, 2);
                Assert.True(SpinWait.SpinUntil(() => measurement.MeasurementState == MeasurementState.NotMeasuring, 5000));
            });
        }

        [Fact]
        public void ReadsAndSetsTheSxSeriesRadioConfiguration()
        {
            WithSxSeries(SSeriesConnectionTests.ReadsAndSetsTheRadioConfiguration);
        }

        [Fact]
        public void ScansAFrameAroundThePrismOverTheRadio()
        {
            WithSxSeries(control =>
            {
                Assert.True(control.GetUnitControl(UnitType.Scan, out IScanUnitControl scan));
                SSeriesConnectionTests.ScanAroundThePrism(scan);
            });
        }
    }
}
