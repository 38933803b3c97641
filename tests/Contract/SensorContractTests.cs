using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using Xunit;

namespace Tests.Contract
{
    public class SensorContractTests
    {
        private class License : IApplicationLicense
        {
            public string AskedFor;
            public string ApplicationId => "app";
            public string HostSerialNumber => "host";
            public LicenseType Type => LicenseType.Legacy;
            public bool IsSensorDriverAllowed(string sensorModel) { AskedFor = sensorModel; return sensorModel == "Allowed"; }
        }

        private class Info : IDriverInformation
        {
            public Guid UniqueId => Guid.Empty;
            public string DisplayName => "Test";
            public string Version => "1";
            public string Copyright => "";
            public string LicenseName => "Allowed";
        }

        private class Driver : DriverBase
        {
            public Driver(IApplicationLicense license) : base(license) { }
            protected override IDriverInformation CreateDriverInformation() => new Info();
            protected override ISensor CreateSensorInternal() => new Sensor();
        }

        private class Sensor : SensorBase
        {
            public readonly List<string> Log = new List<string>();
            public bool Disposed;
            protected override Logger Logger => null;
            public bool Licensed() => TestUserRights();
            public void Set(ConnectionState state) => ConnectionState = state;
            protected override void OnConnected() => Log.Add("OnConnected");
            protected override void OnDisconnecting() => Log.Add("OnDisconnecting");
            public override void Connect(ConnectionSettings settings)
            {
                if (settings.GetParameter<IConnectionParameterPin>() == null) throw new NotConnectedException();
                ConnectionSettings = settings;
                ConnectionState = ConnectionState.Connecting;
                ConnectionState = ConnectionState.Connected;
            }
            public override void CancelConnect() { }
            public override void Disconnect() => Disconnect(DisconnectMode.KeepRunning);
            public override void Disconnect(DisconnectMode mode) { ConnectionState = ConnectionState.Disconnecting; ConnectionState = ConnectionState.Disconnected; }
            public override IConnectionParameter CreateConnectionParameter(ConnectionParameterType type) => new TorvaDor.DriverCommon.Connection.ConnectionParameterPin("1234");
            public override IEnumerable<DisconnectMode> ListSupportedDisconnectModes() { yield return DisconnectMode.KeepRunning; }
            public override IEnumerable<ConnectionType> ListSupportedConnectionTypes() { yield return ConnectionType.RemoteIpNetwork; }
            public override IEnumerable<ConnectionParameterType> ListSupportedConnectionParameterTypes(ConnectionType type) { yield return ConnectionParameterType.PIN; }
            public override T GetInterface<T>() => null;
            public override IEnumerable<InterfaceType> ListSupportedInterfaceTypes() => Enumerable.Empty<InterfaceType>();
            protected override void Dispose(bool disposing) => Disposed = true;
        }

        [Fact]
        public void ConnectsDisconnectsAndChecksTheLicenceThroughTheDriver()
        {
            var license = new License();
            var driver = new Driver(license);
            ISensor sensor = driver.CreateSensor();
            var events = new List<object>();
            sensor.ConnectionStateChanged += (s, e) => events.Add(e.ConnectionState);
            ((SensorBase)sensor).DisconnectRequested += (s, e) => events.Add("DisconnectRequested");

            Assert.True(sensor.IsSupported(ConnectionType.Ethernet));
            var pin = sensor.CreateConnectionParameter(ConnectionParameterType.Pin);
            sensor.EndConnect(sensor.BeginConnect(new ConnectionSettings(ConnectionType.RemoteIpNetwork, new[] { pin }), null));
            Assert.Equal(ConnectionState.Online, sensor.ConnectionState);
            sensor.Disconnect();

            Assert.Equal(new object[] { ConnectionState.Connecting, ConnectionState.Connected, "DisconnectRequested", ConnectionState.Disconnecting, ConnectionState.Disconnected }, events);
            Assert.Equal(new[] { "OnConnected", "OnDisconnecting" }, ((Sensor)sensor).Log);
            Assert.True(((Sensor)sensor).Licensed());
            Assert.Equal("Allowed", license.AskedFor);
            // A Connect that throws surfaces at EndConnect, on the caller's thread.
            Assert.Throws<NotConnectedException>(() => sensor.EndConnect(sensor.BeginConnect(new ConnectionSettings(ConnectionType.Serial), null)));
            driver.Dispose();
            Assert.True(((Sensor)sensor).Disposed);
        }

        [Fact]
        public void StateHooksRunOnlyOnTheirOwnSteps()
        {
            var sensor = new Sensor();
            int changes = 0, requests = 0;
            sensor.ConnectionStateChanged += (s, e) => changes++;
            sensor.DisconnectRequested += (s, e) => requests++;
            sensor.Set(ConnectionState.Disconnected);   // same state: nothing raised
            sensor.Set(ConnectionState.Connected);      // not from Connecting: no OnConnected
            sensor.Set(ConnectionState.Connected);
            sensor.Set(ConnectionState.Connecting);
            sensor.Set(ConnectionState.Disconnecting);  // not from Connected: no request, no hook
            Assert.Equal(3, changes);
            Assert.Equal(0, requests);
            Assert.Empty(sensor.Log);
        }

        [Fact]
        public void ProcessingQueueWorksInOrderAndReportsFailures()
        {
            var queue = new ProcessingQueue<int>();
            var done = new List<int>();
            var failed = new List<int>();
            var gate = new ManualResetEventSlim();
            var started = new ManualResetEventSlim();
            queue.DoWork += (s, e) => { started.Set(); gate.Wait(); if (e.Work == 2) throw new InvalidOperationException(); done.Add(e.Work); };
            queue.WorkException += (s, e) => failed.Add(e.Work);
            queue.MaxQueueSize = 2;
            queue.QueueForWork(1);
            started.Wait();                 // 1 is being processed, held by the gate
            queue.QueueForWork(2);
            queue.QueueForWork(3);
            queue.QueueForWork(4);          // queue full: 2 is dropped
            gate.Set();
            Assert.True(queue.WaitForIdle());
            Assert.Equal(new[] { 1, 3, 4 }, done);
            Assert.Empty(failed);
            queue.QueueForWork(2);
            Assert.True(queue.WaitForIdle());
            Assert.Equal(new[] { 2 }, failed);
            queue.Stop();
            Assert.False(queue.WaitForIdle());
        }

        [Fact]
        public void VerticalLimitsAreCheckedOnTheNormalizedAngle()
        {
            // Face 1 is [0, Pi], face 2 [Pi, 2 Pi]: -Pi/2 is 3 Pi/2, inside face 2.
            Assert.True(SphericalAngles.InsideVerticalAngleLimits(-Math.PI / 2, 0.1, 1.0, Math.PI, 2 * Math.PI));
            Assert.False(SphericalAngles.InsideVerticalAngleLimits(2 * Math.PI + 1.5, 0.1, 1.0, Math.PI, 2 * Math.PI));
            var turned = SphericalAngles.Add(new SphericalAngles(6.0, 0.5), 0.5, -1.0);
            Assert.Equal(6.5 - 2 * Math.PI, turned.HorizontalAngle, 12);
            Assert.Equal(2 * Math.PI - 0.5, turned.VerticalAngle, 12);
        }
    }
}
