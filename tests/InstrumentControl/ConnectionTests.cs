using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GARTEBEX.Core;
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

        /// <summary>
        /// The controller's lock (SimpleMutex, its Id) removed while a caller still waits on it: the
        /// lock goes to that caller, and a later caller doesn't get a second lock beside it. Twice,
        /// the second time after the lock has been handed over once.
        /// </summary>
        [Fact]
        public void RemovingALockHandsItToACallerStillWaiting()
        {
            var key = Guid.NewGuid().ToString();
            SimpleMutex.Wait(key);
            for (int i = 0; i < 2; i++)
            {
                var waiting = Task.Run(() => SimpleMutex.Wait(key));
                Assert.True(SpinWait.SpinUntil(() => SimpleMutex.IsWaitAvailable(key), 5000));
                SimpleMutex.Remove(key);
                Assert.True(waiting.Wait(5000));
                Assert.False(SimpleMutex.Wait(key, 100));
            }

            SimpleMutex.Remove(key);
        }

        /// <summary>A writer that fails (a full disk) on its first write.</summary>
        private sealed class FailingOnceLog : ILogger
        {
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
            public int Writes;
            public bool WriteError => true;
            public bool WriteWarning => true;
            public bool WriteInfo => true;
            public bool WriteDebug => true;
            public bool WriteTrace => true;
            public void Flush() { }
            public void Dispose() { }

            public void Write(LogLevel level, string tag, string message, Exception exception = null)
            {
                if (Interlocked.Increment(ref Writes) == 1) throw new IOException("Disk full");
                Lines.Enqueue(message);
            }
        }

        [Fact]
        public void LoggingGoesOnAfterAWriterFails()
        {
            var log = new FailingOnceLog();
            LoggingManager.StartLogging(log);
            LoggingManager.Write(LogLevel.Info, "Test", "lost");
            Assert.True(SpinWait.SpinUntil(() => log.Writes > 0, 5000));
            LoggingManager.Write(LogLevel.Info, "Test", "kept");
            Assert.True(SpinWait.SpinUntil(() => log.Lines.Contains("kept"), 5000));
            LoggingManager.StopLogging(log);
        }
    }
}
