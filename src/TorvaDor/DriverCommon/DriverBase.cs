using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverCommon
{
    /// <summary>
    /// Base for drivers: it owns the sensors it creates and disposes them together with itself.
    /// </summary>
    public abstract class DriverBase : IDriver, IDisposable
    {
        #region Properties and fields

        private IDriverInformation _driverInformation;
        private IApplicationLicense _license;

        private readonly List<ISensor> _sensors = new List<ISensor>();

        /// <summary>
        /// Gets or sets the license information for this instance of the Driver instance.
        /// </summary>
        /// <value>
        /// The license information for this instance of the Driver instance..
        /// </value>
        public IApplicationLicense License
        {
            get { return _license; }
            protected set { _license = value; }
        }

        /// <summary>
        /// Gets the name of the license from the driver information.
        /// </summary>
        /// <value>
        /// The name of the license.
        /// </value>
        public string LicenseName
        {
            // Reading this can call CreateDriverInformation in the derived class.
            get { return Information.LicenseName; }
        }

        /// <summary>
        /// Gets the information from the CreateDriverInformation method.
        /// </summary>
        /// <value>
        /// The information as an IDriverInformation.
        /// </value>
        public IDriverInformation Information
        {
            get
            {
                // Lazy creation without a lock; two threads may each call CreateDriverInformation,
                // and the last one stored wins.
                IDriverInformation info = _driverInformation;
                if (info == null)
                {
                    info = _driverInformation = CreateDriverInformation();
                }
                return info;
            }
        }

        #endregion

        #region Constructors

        protected DriverBase(IApplicationLicense license)
        {
            License = license;
            // Runs in the constructor so native libraries can be found before any sensor is
            // created.
            SetPathEnvironments();
        }
        #endregion

        #region Methods
        #region Create methods

        /// <summary>
        /// Creates the driver information, this method must be implemented in every descendant class.
        /// </summary>
        /// <returns>
        /// The new driver information an IDriverInformation.
        /// </returns>
        protected abstract IDriverInformation CreateDriverInformation();

        /// <summary>
        /// Creates a new sensor.
        /// </summary>
        /// <returns>
        /// The new sensor as an ISensor.
        /// </returns>
        public ISensor CreateSensor()
        {
            // CreateSensorInternal must return a SensorBase, or the cast throws before the sensor
            // is tracked.
            ISensor sensor = CreateSensorInternal();
            ((SensorBase)sensor).Driver = this;
            _sensors.Add(sensor);

            return sensor;
        }

        /// <summary>
        /// Create sensor object, this method must be implemented in every descendant class.
        /// </summary>
        /// <returns>
        /// The new sensor internal as an ISensor.
        /// </returns>
        protected abstract ISensor CreateSensorInternal();

        /// <summary>
        /// Removes the sensor.
        /// </summary>
        /// <param name="sensor">   The sensor to remove.</param>
        public void RemoveSensor(ISensor sensor)
        {
            // The sensor is disposed even if this driver was not tracking it.
            _sensors.Remove(sensor);
            sensor.Dispose();
        }
        #endregion

        #region Disposable region

        /// <summary>
        /// Disposes this driver.
        /// </summary>
        public void Dispose()
        {
            // Sensors are disposed first, then the list is emptied; a second Dispose finds no
            // sensors to dispose again.
            Dispose(true);
            _sensors.Clear();
        }

        /// <summary>
        /// Finalizes an instance of the DriverBase class.
        /// </summary>
        ~DriverBase()
        {
            // Passing false skips the sensor list, since sensors may already have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// True if the current process is a 64-bit process.
        /// </summary>
        private static readonly bool is64BitProcess = (IntPtr.Size == 8);

        /// <summary>
        /// On Windows, appends the x64 or x86 subdirectory of the driver's assembly directory
        /// to the Path environment variable of the process, so that native libraries placed there can be found.
        /// </summary>
        private void SetPathEnvironments()
        {
            // Only set the path when running on Windows.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                try
                {
                    // For a derived driver in another assembly, this is the derived assembly's
                    // folder, not this one's.
                    var currentAssemblyDirectoryName = Path.GetDirectoryName(Assembly.GetAssembly(GetType()).Location);

                    string environmentPath = Environment.GetEnvironmentVariable("Path");
                    if (currentAssemblyDirectoryName != null)
                    {
                        // For a 64-bit process in C:\Drivers this gives C:\Drivers\x64.
                        string assemblyDirectory = Path.Combine(currentAssemblyDirectoryName, is64BitProcess ? "x64" : "x86");

                        // Contains is a substring test, so a longer path that begins with this
                        // directory also counts as present.
                        if (environmentPath is null || !environmentPath.Contains(assemblyDirectory))
                        {
                            // Only this process's Path is changed; with no Path set, the value
                            // starts with ";".
                            Environment.SetEnvironmentVariable("Path", environmentPath + ";" + assemblyDirectory, EnvironmentVariableTarget.Process);
                        }
                    }
                }
                catch
                { }
            }

        }
        #endregion

        #region Dispose methods

        /// <summary>
        /// Dispose instance.
        /// </summary>
        /// <param name="disposing">    true if disposing, false if not.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Sensors are managed objects and are disposed only on the explicit Dispose path.
            if (disposing)
            {
                foreach (ISensor sensor in _sensors)
                {
                    sensor.Dispose();
                }
            }
        }
        #endregion

        #endregion
    }
}
