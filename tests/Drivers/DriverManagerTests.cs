using System;
using System.IO;
using System.Linq;
using System.Threading;
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverManagement;
using TorvaDor.Interfaces.Scanner;
using Xunit;

namespace Tests.Drivers
{
    public class DriverManagerTests
    {
        [Fact]
        public void ListsTheDriversOfTheConfigurationAndCreatesEachOnce()
        {
            // The program's configuration names the driver assemblies: "<program>.config" beside the
            // host, in the folder it was loaded from, as the host looks it up.
            var library = typeof(DriverManager).Assembly.Location;
            var folder = Path.GetDirectoryName(new Uri(typeof(DriverManager).Assembly.CodeBase).LocalPath);
            var config = Path.Combine(folder, AppDomain.CurrentDomain.FriendlyName + ".config");
            File.WriteAllText(config, "<configuration><DriverAssemblies><add value=\"" + library + "\"/></DriverAssemblies></configuration>");
            try
            {
                var manager = new DriverManager(new IsvDetails("Tests", Host.Unrestricted));
                var names = manager.ListAvailableDrivers().Select(d => d.LicenseName).ToList();
                Assert.Contains("BrimetoMockTS", names);
                Assert.Contains("BrimetoMockGnss", names);
                Assert.Contains("BrimetoMockScanner", names);

                foreach (var name in new[] { "BrimetoMockTS", "BrimetoMockGnss", "BrimetoMockScanner" })
                {
                    var driver = Host.Driver(manager, name);
                    Assert.Equal(name, driver.Information.LicenseName);
                    Assert.Same(driver, Host.Driver(manager, name));
                }
            }
            finally
            {
                File.Delete(config);
            }
        }

        [Fact]
        public void AConfiguredAssemblyThatFailsRegistrationLeavesTheOthersListed()
        {
            var folder = Path.GetDirectoryName(new Uri(typeof(DriverManager).Assembly.CodeBase).LocalPath);
            var config = Path.Combine(folder, AppDomain.CurrentDomain.FriendlyName + ".config");
            // xunit's assembly has another version than the host's, so its registration fails.
            File.WriteAllText(config, "<configuration><DriverAssemblies><add value=\"" + typeof(Assert).Assembly.Location +
                "\"/><add value=\"" + typeof(DriverManager).Assembly.Location + "\"/></DriverAssemblies></configuration>");
            try
            {
                var manager = new DriverManager(new IsvDetails("Tests", Host.Unrestricted));
                Assert.Contains("BrimetoMockGnss", manager.ListAvailableDrivers().Select(d => d.LicenseName));
            }
            finally
            {
                File.Delete(config);
            }
        }

        private static bool Allows(string applicationId, string model)
        {
            var driver = (DriverBase)Host.Driver(Host.Manager(applicationId), "BrimetoMockTS");
            return driver.License.IsSensorDriverAllowed(model);
        }

        [Fact]
        public void AnExcludedApplicationNeedsNoLicenceForTheModelsItMayUse()
        {
            Assert.True(Allows(Host.Unrestricted, "BrimetoSSeries"));
            Assert.True(Allows(Host.GnssOnly, "BrimetoRSeries"));
        }

        [Fact]
        public void AModelOutsideTheApplicationsListIsRefusedWithoutALicence()
        {
            Assert.False(Allows(Host.GnssOnly, "BrimetoSSeries"));
            using (var sensor = Host.Connect("BrimetoMockScanner", Host.GnssOnly))
            {
                Assert.Null(sensor.GetInterface<ISsiScanner>());
            }
        }

        [Fact]
        public void TheMockModelsAreExempt()
        {
            Assert.True(Allows(Host.GnssOnly, "BrimetoMockTS"));
            Assert.True(Allows(Host.GnssOnly, "BrimetoMockScanner"));
        }

        [Fact]
        public void WithoutALicenceTheHostRefusesEveryModelAndTheScanner()
        {
            var developer = Host.Manager(IsvDetails.Developer.ApplicationId);
            var driver = (DriverBase)Host.Driver(developer, "BrimetoMockScanner");
            Assert.False(driver.License.IsSensorDriverAllowed("BrimetoMockScanner"));
            Assert.False(driver.License.IsSensorDriverAllowed("BrimetoSSeries"));

            using (var sensor = Host.Connect("BrimetoMockScanner", IsvDetails.Developer.ApplicationId))
            {
                Assert.Null(sensor.GetInterface<ISsiScanner>());
            }

            var tls = new DriverManager(new TLSCredentials("user", Host.Unrestricted, "package", new string[0]));
            tls.RegisterDriverAssembly(typeof(DriverManager).Assembly);
            Assert.False(((DriverBase)Host.Driver(tls, "BrimetoMockTS")).License.IsSensorDriverAllowed("BrimetoSSeries"));
        }

        private class LicenceProxy : TorvaDor.DriverProxy.Common.Wrapper.IApplicationLicenseV2Proxy
        {
            public override string getApplicationId() => Host.Unrestricted;
        }

        [Fact]
        public void LicenceProxiesAreMadeWhileTheFinalizerFreesEarlierOnes()
        {
            // Each proxy driver hands its licence to the native library through a new licence proxy,
            // which registers its native address for the callbacks. The finalizer frees the proxies
            // of drivers that are gone, and their addresses come back for the next ones.
            var collecting = true;
            var collector = new Thread(() => { while (Volatile.Read(ref collecting)) { GC.Collect(); GC.WaitForPendingFinalizers(); } });
            collector.Start();
            try
            {
                for (int i = 0; i < 10000; i++)
                {
                    new LicenceProxy();
                }
            }
            finally
            {
                Volatile.Write(ref collecting, false);
                collector.Join();
            }
        }
    }
}
