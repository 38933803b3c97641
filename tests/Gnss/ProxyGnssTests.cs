using System.Linq;
using Tests.Drivers;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces.Gnss.Positioning;
using Xunit;

namespace Tests.Gnss
{
    /// <summary>
    /// 008's mock GNSS driver over the GNSS proxy (027, 006) and the native libraries (here the
    /// stand-ins of stubs/CSWrapped), registered by the caller with the host.
    /// </summary>
    public class ProxyGnssTests
    {
        [Fact]
        public void TheRegisteredProxyDriverConnectsAndDisconnectsTheReceiver()
        {
            using (var sensor = Host.ConnectMockGnssProxy())
            {
                Assert.IsType<TorvaDor.DriverProxy.Gnss.Bridge.ProxyGnssSensor>(sensor);
                Assert.Equal(ConnectionState.Connected, sensor.ConnectionState);
                Assert.Contains((InterfaceType)TorvaDor.Interfaces.Gnss.InterfaceTypeGnss.Positioning, sensor.ListSupportedInterfaceTypes());
                sensor.Disconnect();
                Assert.Equal(ConnectionState.Disconnected, sensor.ConnectionState);
            }
        }
    }
}
