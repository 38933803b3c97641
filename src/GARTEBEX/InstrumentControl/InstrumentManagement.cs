using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverManagement;

namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Creates and keeps the instrument controllers. Init sets up the TorvaDor driver host for the
    /// application; each controller gets from it the driver registered under the licence name of
    /// its instrument type, and the host's licence checks decide what that driver may do.
    /// </summary>
    public static class InstrumentManagement
    {
        private static DriverManager _driverManager;

        /// <summary>
        /// Controllers created and not yet disposed. A controller leaves the list when it is
        /// disposed.
        /// </summary>
        public static List<IInstrumentControl> ManagedControllers { get; } = new List<IInstrumentControl>();

        /// <summary>
        /// The application id is what the host's licence table knows the application by; the
        /// host finds the licence itself, so the licence key is not passed on to it.
        /// </summary>
        public static void Init(string appId, string licenseKey)
        {
            _driverManager = new DriverManager(new IsvDetails("GARTEBEX", appId));
            _driverManager.RegisterDriverAssembly(typeof(InstrumentManagement).Assembly);
        }

        public static IInstrumentControl CreateInstrumentControl(InstrumentType instrumentType)
        {
            var licenseName = instrumentType switch
            {
                InstrumentType.BrimetoSSeries => BrimetoDriver.LicenseNames.BrimetoSSeries,
                InstrumentType.BrimetoSXSeries => BrimetoDriver.LicenseNames.BrimetoSXSeries,
                InstrumentType.SpectraPrecisionFOCUS30 => BrimetoDriver.LicenseNames.SpectraPrecisionFOCUS30,
                InstrumentType.BrimetoMockTS => BrimetoDriver.LicenseNames.BrimetoMockTS,
                _ => throw new ArgumentOutOfRangeException(nameof(instrumentType))
            };

            var driverInformation = _driverManager.ListAvailableDrivers().First(x => x.LicenseName == licenseName);
            var controller = new BrimetoInstrumentControl(instrumentType, _driverManager.CreateDriver(driverInformation));

            lock (ManagedControllers)
            {
                ManagedControllers.Add(controller);
            }

            return controller;
        }

        internal static void RemoveController(BrimetoInstrumentControl controller)
        {
            lock (ManagedControllers)
            {
                ManagedControllers.Remove(controller);
            }
        }

        /// <summary>
        /// Disposes every controller and drops the driver host; Init may be called again after it.
        /// </summary>
        public static void Dispose()
        {
            IInstrumentControl[] controllers;
            lock (ManagedControllers)
            {
                controllers = ManagedControllers.ToArray();
            }

            foreach (var controller in controllers)
            {
                controller.Dispose();
            }

            _driverManager = null;
        }
    }
}
