using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using Xunit;

namespace Tests.InstrumentControl
{
    [Collection("InstrumentControl")]
    public class ConnectionTests
    {
        [Fact]
        public void CreatesAControllerThatOpensAndClosesTheMockOverItsBuiltInLink()
        {
            var control = MockInstrument.Create();
            Assert.Contains(control, InstrumentManagement.ManagedControllers);
            Assert.Equal(new[] { ConnectionType.Internal }, control.ListSupportedConnectionTypes().ToArray());
            var states = new BlockingCollection<ConnectionState>();
            control.RegisterEvent(states.Add);

            Assert.Equal(ConnectionResult.Success, control.OpenConnection(ConnectionType.Internal));
            Assert.Equal(ConnectionState.Connected, control.ConnectionState);
            // The device information is read from the mock's sensor properties.
            Assert.Equal("Mock", control.Name);
            Assert.Equal("0815", control.SerialNumber);
            Assert.True(control.GetUnitControl(UnitType.Sensor, out IUnitControl sensor));

            // Closing disposes the unit controls before the link goes down.
            Assert.True(control.CloseConnection());
            Assert.True(sensor.Disposed);
            Assert.Equal(ConnectionState.Disconnected, control.ConnectionState);
            Assert.True(SpinWait.SpinUntil(() => states.Contains(ConnectionState.Connected) && states.Contains(ConnectionState.Disconnecting), 5000));

            control.Dispose();
            Assert.True(SpinWait.SpinUntil(() => !InstrumentManagement.ManagedControllers.Contains(control), 5000));
        }

        [Fact]
        public void RefusesALinkTheInstrumentLacksAndUnitsBeforeConnecting()
        {
            var control = MockInstrument.Create();
            try
            {
                Assert.Equal(ConnectionResult.Failed, control.OpenConnection(ConnectionType.Bluetooth));
                Assert.Equal(ConnectionState.Disconnected, control.ConnectionState);
                Assert.Throws<InvalidOperationException>(() => control.GetUnitControl(UnitType.Angle, out IUnitControl _));
            }
            finally
            {
                control.Dispose();
            }
        }

        [Fact]
        public void ALinkDropThatOutlastsTheWaitIsReportedAndClosesTheConnection()
        {
            var control = MockInstrument.Open();
            var states = new BlockingCollection<ConnectionState>();
            control.RegisterEvent(states.Add);
            control.LinkDownWaitTimeout = 300;

            DebugCommandTool.SendLinkDown(control);
            // While the drop is waited out the instrument counts as inactive.
            Assert.False(control.IsSupported(UnitType.Angle));
            Assert.True(SpinWait.SpinUntil(() => states.Contains(ConnectionState.LinkDown) && control.ConnectionState == ConnectionState.Disconnected, 5000));
            control.Dispose();
        }

        [Fact]
        public void TheSxSeriesTypeGetsTheSxSeriesDriverWithItsLinks()
        {
            InstrumentManagement.Init(Tests.Drivers.Host.Unrestricted, string.Empty);
            var control = InstrumentManagement.CreateInstrumentControl(InstrumentType.BrimetoSXSeries);
            Assert.Equal(new[] { ConnectionType.WiFi, ConnectionType.RadioSingle }, control.ListSupportedConnectionTypes().ToArray());
            control.Dispose();
        }

        [Fact]
        public void AnInstrumentTypeWithoutADriverLicenceNameIsRefused()
        {
            InstrumentManagement.Init(MockInstrument.ApplicationId, string.Empty);
            Assert.Throws<ArgumentOutOfRangeException>(() => InstrumentManagement.CreateInstrumentControl(InstrumentType.Unknown));
        }
    }
}
