/*
 * Keeps a registry of sensor driver types, found by reflection over loaded assemblies and keyed by
 * each driver information's UniqueId and Version, and creates one instance per driver type on
 * demand. Registration reads SensorDriverAttribute from each type, builds the attribute's driver
 * information through its parameterless constructor and records the implementing type. The first
 * listing or registration call also loads the assemblies named in an XML file whose path comes
 * from ConfigFilePathProvider, so that delegate must be set first. CreateDriver looks up the
 * registry and invokes the driver's non-public constructor taking an IApplicationLicense, passing
 * a lazily built container around whatever LicenseFactory returns. Host serial lookup runs on the
 * thread pool through a small IAsyncResult implementation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace TorvaDor.DriverManagement
{
    /// <summary>
    /// The base class which supports loading assemblies that contain objects implementing the IDriver interface.
    /// </summary>
    public abstract class DriverManagerBase : IDriverManager
    {
        /// <summary>
        /// Pairs a driver information object with the type that implements it; DriverType starts
        /// null and is assigned by RegisterDriverAssemblyInternal once the type passes the IDriver
        /// check, and CreateDriver reads it to find the constructor.
        /// </summary>
        protected class DriverMetadata
        {
            /// <summary>
            /// Gets the driver.
            /// </summary>
            /// <value>The driver.</value>
            public IDriverInformation Driver { get; private set; }

            /// <summary>
            /// Gets the type of the driver.
            /// </summary>
            /// <value>The type of the driver.</value>
            public Type DriverType { get; set; }

            /// <summary>
            /// Initializes a new instance of the <see cref="DriverManagerBase.DriverMetadata"/> class.
            /// </summary>
            /// <param name="driver">The driver information.</param>
            public DriverMetadata(IDriverInformation driver)
            {
                Driver = driver;
                DriverType = null;
            }

            /// <summary>
            /// Both UniqueId and Version must match, so two versions of the same UniqueId become
            /// separate registry entries, while registering the same pair twice reuses the first
            /// entry.
            /// </summary>
            public bool IncludesEqualDriverInformation(IDriverInformation driverInformation)
            {
                return (driverInformation.UniqueId == Driver.UniqueId) && (driverInformation.Version == Driver.Version);
            }
        }

        /// <summary>
        /// License object that always reports LicenseType.Unknown and takes its application id and
        /// host serial from its constructor.
        /// </summary>
        protected class NoLicenseLicense : IApplicationLicense
        {
            public string ApplicationId { get; private set; }
            public string HostSerialNumber { get; private set; }
            public LicenseType Type { get { return LicenseType.Unknown; } }

            public NoLicenseLicense(string applicationId, string hostSerialNumber)
            {
                HostSerialNumber = hostSerialNumber;
                ApplicationId = applicationId;
            }

            /// <summary>
            /// Returns the negation of LicenseChecker2.IsAllowed for this application id and model,
            /// so a model that check allows yields false here.
            /// </summary>
            public bool IsSensorDriverAllowed(string sensorModel)
            {
                return !global::Licensing.LicenseChecker2.IsAllowed(ApplicationId, sensorModel);
            }

            public bool IsSensorTypeAllowed(string sensorType)
            {
                // Sensor types are not restricted by this license.
                return true;
            }
        }
        
        /// <summary>
        /// Wraps a replaceable inner license so that the one object handed to drivers at
        /// construction keeps reflecting later UpdateLicense calls. Each member forwards to the
        /// inner license when it exists and has the member, and otherwise falls back to a default:
        /// the ISV application id, LicenseType.Unknown, null strings, or delegates that return
        /// null.
        /// </summary>
        protected class ApplicationLicenseContainer : IApplicationLicenseV2, IApplicationLicense
        {
            private readonly IIsvDetails _isvDetails;

            private IApplicationLicense _applicationLicense;

            public IApplicationLicense ApplicationLicense
            {
                get { return _applicationLicense; }
                private set { _applicationLicense = value; }
            }

            /// <summary>
            /// Occurs when the application license file is synchronised.
            /// </summary>
            public event EventHandler LicenseFileChangedNotification
            {
                // The handler is attached to whichever inner license is present at subscription
                // time; with no V2 inner license it is dropped, and UpdateLicense does not carry
                // existing handlers over to the new license.
                add
                {
                    if (ApplicationLicense is IApplicationLicenseV2 appLicense)
                    {
                        appLicense.LicenseFileChangedNotification += value;
                    }
                }

                // Removal only reaches the current inner license, so a handler added before an
                // UpdateLicense call stays attached to the old license.
                remove
                {
                    if (ApplicationLicense is IApplicationLicenseV2 appLicense)
                    {
                        appLicense.LicenseFileChangedNotification -= value;
                    }
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="DriverManagerBase.ApplicationLicenseContainer"/> class.
            /// </summary>
            /// <param name="driverManager"></param>
            /// <param name="isvDetails">Information about the ISV using the driver manager.</param>
            public ApplicationLicenseContainer(DriverManagerBase driverManager, IIsvDetails isvDetails)
            {
                _isvDetails = isvDetails;
                // Any exception from LicenseFactory, including one from invoking an unset factory,
                // is swallowed, leaving ApplicationLicense null so every member uses its fallback.
                try
                {
                    ApplicationLicense = driverManager.LicenseFactory(isvDetails);
                }
                catch
                {
                    // do nothing - not having a license is valid
                }

            }

            /// <summary>
            /// Assigns a new license
            /// </summary>
            /// <param name="applicationLicense"></param>
            public void UpdateLicense(IApplicationLicense applicationLicense)
            {
                // Replacing the inner license keeps this container object, so drivers holding it
                // see the new license on their next call; passing null returns every member to its
                // fallback.
                ApplicationLicense = applicationLicense;
            }

            public string ApplicationId
            {
                // With no inner license, or one whose ApplicationId is null, the id from the ISV
                // details given to the constructor is reported instead.
                get { return ApplicationLicense?.ApplicationId ?? _isvDetails.ApplicationId; }
            }

            public string HostSerialNumber
            {
                get { return ApplicationLicense?.HostSerialNumber; }
            }

            public LicenseType Type
            {
                get { return ApplicationLicense?.Type ?? LicenseType.Unknown; }
            }

            public bool IsSensorDriverAllowed(string sensorModel)
            {
                // The type pattern fails for null, so a missing inner license denies every sensor
                // model.
                return ApplicationLicense is IApplicationLicense license
                    && license.IsSensorDriverAllowed(sensorModel);
            }

            public string GetEncryptedLicense(string applicationId)
            {
                // Null when there is no inner license or it does not implement
                // IApplicationLicenseV2.
                return (ApplicationLicense as IApplicationLicenseV2)?.GetEncryptedLicense(applicationId);
            }

            public string BrimetoId
            {
                get { return (ApplicationLicense as IApplicationLicenseV2)?.BrimetoId; }
            }

            public Func<string> GetCorrectionUserSettings
            {
                get 
                {
                    // Always returns a non-null delegate, so callers can invoke it without a null
                    // check; without a V2 license the fallback delegate yields null.
                    return (ApplicationLicense as IApplicationLicenseV2)?.GetCorrectionUserSettings
                        ?? (() => null);
                }
            }

            public Func<string, string> SyncGeoidFile
            {
                get
                {
                    // As above, the fallback ignores its path argument and returns null, so
                    // callers never receive a null delegate.
                    return (ApplicationLicense as IApplicationLicenseV2)?.SyncGeoidFile
                        ?? (_ => null);
                }
            }
        }

        /// <summary>
        /// Minimal Begin/End async result: Begin queues the work on the thread pool and returns at
        /// once, RunWork stores the result and signals completion, and End blocks the caller until
        /// then. _state leaves StatePending exactly once, through Interlocked.Exchange in
        /// SetCompleted.
        /// </summary>
        private class HostSerialAsyncResult : IAsyncResult
        {
            private const int StatePending = 0;
            private const int StateCompletedSynchronously = 1;
            private const int StateCompletedAsynchronously = 2;

            private readonly AsyncCallback _callback;
            private ManualResetEvent _waitHandle;
            private int _state;
            private string _result;

            public object AsyncState { get; private set; }

            public bool CompletedSynchronously
            {
                get { return _state == StateCompletedSynchronously; }
            }

            public bool IsCompleted
            {
                get { return _state != StatePending; }
            }

            /// <summary>
            /// The event is created only when someone asks for it. Its initial signalled state
            /// copies IsCompleted, CompareExchange lets only one handle be published and the losing
            /// one is closed, and the second IsCompleted check sets the handle when completion
            /// happened after done was read, because SetCompleted may then have seen no handle to
            /// signal.
            /// </summary>
            public WaitHandle AsyncWaitHandle
            {
                get
                {
                    if (_waitHandle == null)
                    {
                        bool done = IsCompleted;
                        var waitHandle = new ManualResetEvent(done);
                        if (Interlocked.CompareExchange(ref _waitHandle, waitHandle, null) != null)
                        {
                            waitHandle.Close();
                        }
                        else if (!done && IsCompleted)
                        {
                            _waitHandle.Set();
                        }
                    }

                    return _waitHandle;
                }
            }

            private HostSerialAsyncResult(AsyncCallback callback)
            {
                _callback = callback;
            }

            private void SetCompleted(string result, Exception exception)
            {
                // The result is stored before the state leaves pending, so a thread that observes
                // IsCompleted and then reads _result does not get the old value.
                _result = result;
                // Every completion is recorded as asynchronous, so CompletedSynchronously reports
                // false once work finishes; a second call throws because the exchanged-out state
                // is no longer pending.
                if (Interlocked.Exchange(ref _state, StateCompletedAsynchronously) != StatePending)
                {
                    throw new InvalidOperationException("You can set a result only once");
                }

                // When no handle has been requested yet there is nothing to signal; the lazy
                // getter creates it already signalled.
                if (_waitHandle != null)
                {
                    _waitHandle.Set();
                }

                if (_callback != null)
                {
                    // The callback runs on the thread-pool thread, after the handle has been set.
                    _callback(this);
                }
            }

            private string WaitForResult()
            {
                // A completed operation returns immediately; otherwise the caller waits, then
                // closes and clears the handle so a later getter call builds a new one.
                if (!IsCompleted)
                {
                    AsyncWaitHandle.WaitOne();
                    AsyncWaitHandle.Close();
                    _waitHandle = null;
                }

                return _result;
            }

            internal static IAsyncResult Begin(Func<string> work, AsyncCallback callback)
            {
                var asyncResult = new HostSerialAsyncResult(callback);
                // The lambda ignores the thread-pool state argument; asyncResult and work are
                // captured instead.
                ThreadPool.QueueUserWorkItem(state => RunWork(asyncResult, work));
                return asyncResult;
            }

            private static string RunWork(HostSerialAsyncResult asyncResult, Func<string> work)
            {
                Exception exception = null;
                string result = null;
                try
                {
                    // Exceptions from the work are caught here so nothing escapes onto the thread
                    // pool; in that case the operation completes with a null result.
                    result = work();
                }
                catch (Exception ex)
                {
                    exception = ex;
                }

                if (exception != null)
                {
                    asyncResult.SetCompleted(null, exception);
                }
                else
                {
                    asyncResult.SetCompleted(result, null);
                }

                return result;
            }

            internal static string End(IAsyncResult asyncResult)
            {
                // Only objects created by Begin are accepted; any other IAsyncResult
                // implementation is rejected with ArgumentException.
                var result = asyncResult as HostSerialAsyncResult;
                if (result == null)
                {
                    throw new ArgumentException("Unknown IAsyncResult", "asyncResult");
                }

                return result.WaitForResult();
            }
        }

        /// <summary>
        /// Registry of known drivers, locked on itself for every lookup and addition;
        /// _createdDrivers below caches one instance per driver type and is locked separately by
        /// CreateDriver.
        /// </summary>
        protected readonly List<DriverMetadata> _drivers = new List<DriverMetadata>();
        protected readonly List<IDriver> _createdDrivers = new List<IDriver>();

        internal LicensingMode CurrentLicensingMode { get; set; }
        internal Func<IIsvDetails, IApplicationLicense> LicenseFactory { get; set; }
        internal Func<string> ConfigFilePathProvider { get; set; }
        protected readonly IIsvDetails _isvDetails;
        private bool _driversLoaded;
        private IApplicationLicense _license;

        /// <summary>
        /// The getter builds the container on first use and then always returns it, so License is
        /// never null. The setter goes through the getter, creating the container if needed and
        /// swapping its inner license instead of replacing the container, so drivers created
        /// earlier see the change.
        /// </summary>
        protected IApplicationLicense License
        {
            get
            {
                return _license ?? (_license = new ApplicationLicenseContainer(this, _isvDetails));
            }
            set
            {
                ((ApplicationLicenseContainer)License).UpdateLicense(value);
            }
        }

        /// <summary>
        /// Static, so the log path and file name are shared by every manager instance in the
        /// process.
        /// </summary>
        private static string _driverLogFilePath = string.Empty;
        private static string __LogFile = string.Empty;

        /// <summary>
        /// Directory to store the **new** driver log files in.
        /// </summary>
        public static string DriverLogFilePath
        {
            get { return _driverLogFilePath; }
            set
            {
                // Reassigning the current value returns early, so the existing LogFile name is
                // kept rather than stamped with a new time.
                if (_driverLogFilePath==value)
                    return;

                _driverLogFilePath = value;

                if (!string.IsNullOrEmpty(value))
                {
                    // The file name is SSI_DRIVER_MANAGER- followed by the current local time as
                    // yyyy-MM-dd-HH.mm.ss, so each new directory assignment starts a differently
                    // named log; a null or empty directory clears LogFile.
                    LogFile = Path.Combine(value, String.Format("SSI_DRIVER_MANAGER-{0:yyyy-MM-dd-HH.mm.ss}.log", DateTime.Now));
                }
                else
                {
                    LogFile = string.Empty;
                }
            }
        }

        public static string LogFile
        {
            get { return __LogFile; }
            private set { __LogFile = value; }
        }

        /// <summary>
        /// Updates driver's log file path.
        /// </summary>
        internal void UpdateNativeDriverLogFilePath(IDriver driver)
        {
            // FlattenHierarchy lets a public static method declared on a base class be found too;
            // a driver type without the method is skipped. Invoke passes no arguments, so the
            // method must take none.
            MethodInfo updateLogFilePath = driver.GetType().GetMethod("UpdateNativeDriverLogFilePath", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            if (updateLogFilePath == null)
            {
                return;
            }

            updateLogFilePath.Invoke(null, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverManagerBase"/> class.
        /// </summary>
        /// <param name="isvDetails">Information about the ISV using the driver manager.</param>
        public DriverManagerBase(IIsvDetails isvDetails)
        {
            // Rejected at once because LoadRegisteredDrivers, license creation and SetBrimetoUser
            // all read _isvDetails.
            if (isvDetails == null)
            {
                throw new ArgumentNullException("isvDetails");
            }

            _isvDetails = isvDetails;
        }

        private IApplicationLicense GetApplicationLicense(IIsvDetails isvDetails)
        {
            // License never returns null, so only the application id comparison decides: a
            // matching id returns the existing container, otherwise LicenseFactory's result is
            // swapped into it.
            if ((License != null) && (License.ApplicationId == isvDetails.ApplicationId))
            {
                return License;
            }

            License = LicenseFactory(isvDetails);
            return License;
        }

        /// <summary>
        /// Creates & initializes a driver based on the given information.
        /// </summary>
        /// <param name="driverInformation">Information describing a driver.</param>
        public IDriver CreateDriver(IDriverInformation driverInformation)
        {
            if (driverInformation == null)
            {
                throw new ArgumentNullException("Driver information.");
            }

            DriverMetadata driverMetaData = null;
            // Registration only adds an entry when none matches, so SingleOrDefault here finds at
            // most one.
            lock (_drivers)
            {
                driverMetaData = _drivers.SingleOrDefault(m => m.IncludesEqualDriverInformation(driverInformation));
            }

            if (driverMetaData == null)
            {
                // Logged before throwing so the unmatched license name appears in the driver
                // manager log.
                DriverManager.LogInfo("No driver known which matches the given IDriverInformation: " + driverInformation.LicenseName);

                throw new System.ArgumentException("No driver known which matches the given IDriverInformation.", "driver information");
            }

            var type = driverMetaData.DriverType;
            // Only non-public instance constructors are searched, and the parameter type must be
            // exactly IApplicationLicense; a public constructor or one taking a derived license
            // type is not chosen.
            var ctors = type.GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic);

            // Find a constructor whose single parameter is the application license
            ConstructorInfo ctor = null;

            for (int i = 0; i < ctors.Length; i++)
            {
                var candidate = ctors[i];

                var pis = candidate.GetParameters();
                if (pis.Length != 1)
                {
                    continue;
                }

                if (pis[0].ParameterType == typeof(IApplicationLicense))
                {
                    ctor = candidate;
                    break;
                }
            }

            if (ctor == null)
            {
                throw new InvalidDriverException(String.Format("'{0}' has no suitable constructor", type));
            }

            try
            {
                // The lock covers lookup, construction and addition, so two concurrent calls for
                // one type cannot both build an instance. The cache is keyed by runtime type, so
                // later calls, even through other driver information that maps to the same type,
                // get the first instance.
                lock (_createdDrivers)
                {
                    IDriver createdDriver = _createdDrivers.FirstOrDefault(driver => driver.GetType() == type);
                    if (createdDriver == null)
                    {
                        // The shared container is passed, created now if this is the first License
                        // access.
                        IDriver result = (IDriver)ctor.Invoke(new object[] { License });
                        DriverManager.LogInfo("Driver instance created: " + result.Information.DisplayName + ".");
                        _createdDrivers.Add(result);
                        return result;
                    }

                    // A reused instance has its native log path refreshed, which covers a
                    // DriverLogFilePath change since it was built.
                    UpdateNativeDriverLogFilePath(createdDriver);

                    return createdDriver;
                }
            }
            catch (TargetInvocationException ex)
            {
                DriverManager.LogInfo(String.Format("Failed to load {0} driver. Exception: {1}", driverMetaData.Driver.DisplayName, ex.InnerException));

                throw new InvalidDriverException("Failed to load " + driverMetaData.Driver.DisplayName + " driver.", ex.InnerException);
            }
        }

        /// <summary>
        /// Registers and instantiates a driver from the given assembly.
        /// </summary>
        /// <param name="driverAssemblyPath">A path to a .NET assembly.</param>
        public IDriver LoadFrom(string driverAssemblyPath)
        {
            // Single requires the assembly to register exactly one driver information; with
            // several, registration has already happened and Single then throws. An assembly with
            // none fails earlier in registration.
            var assembly = System.Reflection.Assembly.LoadFrom(driverAssemblyPath);
            var driverInfo = RegisterDriverAssembly(assembly).Single();
            return CreateDriver(driverInfo);
        }

        /// <summary>
        /// Returns a list of drivers that are available for connection/monitoring.
        /// </summary>
        public IList<IDriverInformation> ListAvailableDrivers()
        {
            // Triggers the one-time load of configured assemblies, then returns a copy so callers
            // cannot change the registry.
            LoadRegisteredDrivers(_isvDetails);
            lock (_drivers)
            {
                return new List<IDriverInformation>(_drivers.Select(m=>m.Driver));
            }
        }

        /// <summary>
        /// Checks for supported driver assembly.
        /// </summary>
        /// <param name="driverAssemblyPath">The path of driver assembly.</param>
        public virtual bool IsSupported(string driverAssemblyPath)
        {
            // A null or empty path, or any failure loading the assembly, gives false rather than
            // an exception.
            if (string.IsNullOrEmpty(driverAssemblyPath))
                return false;

            Assembly driverAssembly;
            try
            {
                driverAssembly = Assembly.LoadFrom(driverAssemblyPath);
            }
            catch (Exception)
            {
                //Something went wrong loading the .dll - we don't like this assembly
                return false;
            }

            return IsSupported(driverAssembly);
        }

        public virtual bool IsSupported(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("Assembly");
            }

            // Make sure the type in the assembly implements IDriver
            try
            {
                // The decision is taken from the first type carrying SensorDriverAttribute: true
                // only if that type implements IDriver, and later types are not examined. The
                // exception for a missing default constructor, and any failure from GetTypes, are
                // caught below and give false.
                var types = assembly.GetTypes();
                for (int i = 0; i < types.Length; i++)
                {
                    var type = types[i];
                    // Read attribute value from the type
                    object[] attributes = type.GetCustomAttributes(false);
                    SensorDriverAttribute attr = null;
                    for (int j = 0; j < attributes.Length; j++)
                    {
                        // Only the first SensorDriverAttribute found on a type is used.
                        attr = attributes[j] as SensorDriverAttribute;
                        if (attr != null)
                            break;
                    }

                    if (attr == null)
                        continue;

                    if (attr.DriverInformation.GetConstructor(new Type[] { }) == null)
                    {
                        throw new InvalidDriverException("'" + attr.DriverInformation.Name + "' has no default constructor.");
                    }
                    return Enumerable.Contains(type.GetInterfaces(), typeof(IDriver));
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Registers the driver assembly.
        /// </summary>
        /// <param name="assembly">A .NET assembly.</param>
        public virtual IDriverInformation[] RegisterDriverAssembly(Assembly assembly)
        {
            return RegisterDriverAssemblyInternal(assembly);
        }

        /// <summary>
        /// Registers the driver assembly but is only available to the internal code.
        /// RegisterDriverAssembly main role is to hide internal exceptions
        /// Please use RegisterDriverAssembly as public interface
        /// </summary>
        /// <param name="assembly">A .NET assembly.</param>
        protected virtual IDriverInformation[] RegisterDriverAssemblyInternal(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new System.ArgumentNullException("Assembly");
            }

            // Configured assemblies are loaded first; because LoadRegisteredDrivers sets its flag
            // before registering, its own calls back into registration return from it immediately.
            LoadRegisteredDrivers(_isvDetails);
            var driverInformations = new List<IDriverInformation>();
            try
            {
                // Checks the driver version to avoid any crash
                Version assemblyVersion = assembly.GetName().Version;
                Version referenceVersion = typeof(ISensor).Assembly.GetName().Version;
                // final check - make sure assembly version is the same as SSI version

                if (assemblyVersion != referenceVersion)
                {
                    DriverManager.LogInfo(string.Format(@"Registering driver '{0}': Version does not match SSI version. [Driver version: {1}, SSI version: {2}]", assembly.GetName().Name, assemblyVersion, referenceVersion));
                    throw new InvalidDriverException(string.Format(@"Registering driver '{0}': Version does not match SSI version. [Driver version: {1}, SSI version: {2}]", assembly.GetName().Name, assemblyVersion, referenceVersion));
                }

                var types = assembly.GetTypes();
                for (int i = 0; i < types.Length; i++)
                {
                    var type = types[i];
                    // Read attribute value from the type
                    object[] attributes = type.GetCustomAttributes(false);
                    // Every SensorDriverAttribute on a type yields its own driver information, so
                    // one type can serve several UniqueId and Version pairs.
                    foreach (var attr in attributes.OfType<SensorDriverAttribute>())
                    {
                        var driverInformationCtor = attr.DriverInformation.GetConstructor(new Type[] { });
                        if (driverInformationCtor == null)
                        {
                            throw new InvalidDriverException("'" + attr.DriverInformation.Name + "' has no default constructor.");
                        }

                        IDriverInformation driverInformation = (IDriverInformation)driverInformationCtor.Invoke(null);

                        lock (_drivers)
                        {
                            // An existing entry is reused and its DriverType overwritten below, so
                            // the assembly registered last decides which type serves a given
                            // UniqueId and Version.
                            DriverMetadata driver = _drivers.SingleOrDefault(d => d.IncludesEqualDriverInformation(driverInformation));
                            if (driver == null)
                            {
                                driver = new DriverMetadata(driverInformation);
                                _drivers.Add(driver);
                            }

                            driverInformations.Add(driverInformation);

                            if (!Enumerable.Contains(type.GetInterfaces(), typeof(IDriver)))
                            {
                                throw new InvalidDriverException("'" + type.Name + "' has a SensorDriverAttribute but does not implement IDriver");
                            }

                            driver.DriverType = type;

                            DriverManager.LogInfo("Driver registered: " + driverInformation.DisplayName + ".");
                        }
                    }
                }
            }
            catch (InvalidDriverException)
            {
                // InvalidDriverException passes through unchanged while anything else is wrapped,
                // so callers of this method only see InvalidDriverException for registration
                // failures.
                throw;
            }
            catch (Exception ex)
            {
                throw new InvalidDriverException("An exception occurred while trying to register the driver assembly.", ex);
            }

            // An assembly whose types carry no SensorDriverAttribute is treated as an error.
            if (driverInformations.Count == 0)
            {
                throw new InvalidDriverException("Assembly '" + assembly.FullName + "' does not contain any driver.");
            }

            return driverInformations.ToArray();
        }

        /// <summary>
        /// Starts asynchronous get host serial number operation.
        /// </summary>
        /// <param name="asyncCallback">The callback.</param>
        public IAsyncResult BeginGetHostSerial(AsyncCallback asyncCallback)
        {
            // The abstract GetHostSerial runs on a thread-pool thread; the callback, if given,
            // runs there on completion.
            return HostSerialAsyncResult.Begin(GetHostSerial, asyncCallback);
        }

        /// <summary>
        /// Ends asynchronous get host serial number operation.
        /// </summary>
        public string EndGetHostSerial(IAsyncResult asyncResult)
        {
            // Blocks until GetHostSerial finishes; if it threw, null is returned instead of an
            // exception.
            return HostSerialAsyncResult.End(asyncResult);
        }

        public abstract string GetHostSerial();

        private void LoadRegisteredDrivers(IIsvDetails isvDetails)
        {
            // The flag is set before any reading, so a missing file or failed load is never
            // retried and reentrant calls return at once.
            if (_driversLoaded)
            {
                return;
            }

            _driversLoaded = true;

            // Load the registered drivers.

            string registeredDriversFilePath = ConfigFilePathProvider();
            if (!File.Exists(registeredDriversFilePath))
            {
                return;
            }

            using (TextReader tr = new StreamReader(registeredDriversFilePath))
            {
                // Expects a configuration root containing a DriverAssemblies element with add
                // children whose value attribute holds an assembly path; any other root name, or
                // no DriverAssemblies element, leaves the registry unchanged.
                XElement root = XElement.Load(tr);
                if (root.Name != "configuration")
                {
                    return;
                }

                XElement driverAssembliesElement = root.Element("DriverAssemblies");
                if (driverAssembliesElement == null)
                {
                    return;
                }

                foreach (var addElement in driverAssembliesElement.Elements("add"))
                {
                    XAttribute attr = addElement.Attribute("value");

                    // Paths that do not exist are skipped silently; a load or registration failure
                    // is logged and the loop moves on to the next entry.
                    if (File.Exists(attr.Value))
                    {
                        try
                        {
                            Assembly assembly = Assembly.LoadFrom(attr.Value);
                            RegisterDriverAssembly(assembly);
                        }
                        catch (Exception ex)
                        {
                            DriverManager.LogInfo("Failed to register configured driver assembly '{0}'. Exception: {1}", attr.Value, ex);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Sets brimeto id in the license to communicate with RTK corrections provider using TLS.
        /// Calling this method discard any previously set or loaded application license.
        /// </summary>
        /// <param name="brimetoId"></param>
        public void SetBrimetoUser(string brimetoId)
        {
            // An unset licensing mode, which is its default value, and modes V2_2 and V2_3 are
            // accepted; any other mode throws.
            if (CurrentLicensingMode != default(LicensingMode)
                && CurrentLicensingMode != LicensingMode.V2_2
                && CurrentLicensingMode != LicensingMode.V2_3)
            {
                throw new NotSupportedException("SetBrimetoUser only supports V2* licensing.");
            }

            DriverManager.LogInfo("Setting brimeto id: {0}", brimetoId);
            
            // Note: Setting to null will asks driver manager
            // to load a refreshed license.            
            if (string.IsNullOrEmpty(brimetoId))
            {
                // An empty id clears the inner license so the container falls back to its defaults
                // until a refreshed license is assigned.
                License = null;
            }

            // Only TLSCredentials details are accepted; RefreshLicense is called before the new
            // BrimetoId is stored on those credentials.
            if (_isvDetails is TLSCredentials tlsCred)
            {
                RefreshLicense();
                tlsCred.BrimetoId = brimetoId;
                return;
            }

            DriverManager.LogError("Incorrect DriverManager initialization. Wrong IsvDetails");
            throw new DriverException("Incorrect DriverManager initialization");
        }

        /// <summary>
        /// Implemented by subclasses; SetBrimetoUser calls it each time a Brimeto id is set.
        /// </summary>
        protected abstract void RefreshLicense();
    }
}
