using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverManagement;

namespace Tests.Drivers
{
    /// <summary>
    /// Gets drivers the way a program does: a DriverManager for an application, the drivers of the
    /// library registered with it, a driver created by its licence name.
    /// </summary>
    internal static class Host
    {
        /// <summary>An application that the licence table lets use every model.</summary>
        internal const string Unrestricted = "3C4E1054-7743-4910-8DEA-DCEE627B753F";

        /// <summary>An application that the licence table lets use GNSS receivers only.</summary>
        internal const string GnssOnly = "41636AD5-B9C1-4AF3-9A7A-2379DCFB9405";

        internal static DriverManager Manager(string applicationId)
        {
            var manager = new DriverManager(new IsvDetails("Tests", applicationId));
            manager.RegisterDriverAssembly(typeof(DriverManager).Assembly);
            return manager;
        }

        internal static IDriver Driver(DriverManager manager, string licenseName)
        {
            return manager.CreateDriver(manager.ListAvailableDrivers().Single(d => d.LicenseName == licenseName));
        }

        internal static ISensor Connect(string licenseName, string applicationId = Unrestricted)
        {
            var sensor = Driver(Manager(applicationId), licenseName).CreateSensor();
            sensor.EndConnect(sensor.BeginConnect(new ConnectionSettings(ConnectionType.BuiltInLan), null));
            return sensor;
        }

        /// <summary>Connects the S-Series total station over TCP/IP, as a program connects it.</summary>
        internal static ISensor ConnectSSeries(string applicationId = Unrestricted)
        {
            return ConnectTcpIp(Driver(Manager(applicationId), "BrimetoSSeries").CreateSensor());
        }

        /// <summary>
        /// Connects the mock GNSS receiver over the GNSS proxy: the caller registers 008's proxy
        /// driver assembly, whose driver the host then creates for the mock GNSS driver's id.
        /// </summary>
        internal static ISensor ConnectMockGnssProxy(string applicationId = Unrestricted)
        {
            var manager = Manager(applicationId);
            manager.RegisterDriverAssembly(typeof(TorvaDor.Driver.MockGnss.Windows.MockDriver).Assembly);
            return ConnectTcpIp(Driver(manager, "BrimetoMockGnss").CreateSensor());
        }

        private static ISensor ConnectTcpIp(ISensor sensor)
        {
            var parameter = (IConnectionParameterIPSettings)sensor.CreateConnectionParameter(ConnectionParameterType.CPT_TCPIPSettings);
            parameter.Host = "127.0.0.1";
            parameter.Port = 5432;
            sensor.EndConnect(sensor.BeginConnect(new ConnectionSettings(ConnectionType.CT_TCPIP, new IConnectionParameter[] { parameter }), null));
            return sensor;
        }
    }
}
