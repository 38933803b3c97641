/*
 * Wraps one surveying instrument reached through the TorvaDor sensor API. It builds connection
 * settings for each link type and instrument family, opens the link with optional retries, tracks
 * the sensor's connection state and hands out per-feature unit controls bound to the live sensor.
 * OpenConnection creates a fresh sensor, starts an asynchronous connect and then waits on a named
 * mutex that the connect callback releases. The sensor's state events flow through
 * OnConnectionStateChanged into NotifyConnectionState, which updates ConnectionState and calls the
 * registered listeners. A short loss of link is waited out with a one-shot timer before it is
 * reported as LinkDown and the connection is closed. Unit controls are cached per controller Id in
 * the static ManagedUnits dictionary, are created only while connected, and are disposed again
 * when the connection closes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Csi.IO;
using Brimeto.Csi.IO.Win32;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Display;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.Power;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.SensorProperties;
using TorvaDor.Interfaces.StatusLight;
using TorvaDor.Interfaces.Tilt;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.RadioConfigurationTS;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Angle;
using GARTEBEX.InstrumentControl.Unit.Configuration;
using GARTEBEX.InstrumentControl.Unit.Display;
using GARTEBEX.InstrumentControl.Unit.Focus;
using GARTEBEX.InstrumentControl.Unit.Input;
using GARTEBEX.InstrumentControl.Unit.Light;
using GARTEBEX.InstrumentControl.Unit.Measurement;
using GARTEBEX.InstrumentControl.Unit.Power;
using GARTEBEX.InstrumentControl.Unit.Reticle;
using GARTEBEX.InstrumentControl.Unit.Scan;
using GARTEBEX.InstrumentControl.Unit.Sensor;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.InstrumentControl.Unit.Tilt;
using GARTEBEX.InstrumentControl.Unit.Vision;
using GARTEBEX.InstrumentControl.Unit.Vision.Panorama;
using SsiConnectionType = TorvaDor.Connection.ConnectionType;
using SsiConnectionState = TorvaDor.Connection.ConnectionState;
using SsiConnectionParameter = TorvaDor.Connection.IConnectionParameter;
using CsiConnectionState = Brimeto.Csi.IO.ConnectionState;

namespace GARTEBEX.InstrumentControl
{
    public sealed class BrimetoInstrumentControl : IInstrumentControl
    {
        private const string AlreadyDisposed = "This controller is already disposed.";

        private const string InvalidConnectionType = "Invalid connection type was specified.";

        private const string InvalidConnectionParameter = "Invalid connection parameter was specified.";

        /// <summary>
        /// Public, and also used as the message of the ArgumentException raised when a Bluetooth
        /// device cannot be resolved by name or address.
        /// </summary>
        public const string DeviceNotFound = "device not found.";

        private const string InvalidUnitType = "Invalid unit type was specified.";

        private const string NotConnected = "Not connected to instrument.";

        /// <summary>
        /// Static, so calls to IsSupported(UnitType) are serialized across every controller
        /// instance, not just this one.
        /// </summary>
        private static readonly object Locker = new object();

        /// <summary>
        /// Name of the mutex that OpenConnection takes before each connect attempt and
        /// OnBeginConnectCompleted releases; a fresh GUID keeps it distinct per controller.
        /// </summary>
        private readonly string _connectionLock = Misc.CreateGuid();

        /// <summary>
        /// Used only for Wi-Fi device discovery when building S series Wi-Fi settings.
        /// </summary>
        private readonly DeviceManager _deviceManager = new DeviceManager();

        /// <summary>
        /// Listeners for public connection state changes. Access is guarded by locking the list
        /// itself, and RegisterEvent refuses duplicates.
        /// </summary>
        private readonly List<Action<ConnectionState>> _connectionStateEvents = new List<Action<ConnectionState>>();

        private BrimetoInstrumentControl() { }

        #region Constructor/Destructor
        /// <summary>
        /// The driver is the factory for every sensor this controller creates, and the instrument
        /// type decides which connection settings are built for USB and Wi-Fi.
        /// </summary>
        internal BrimetoInstrumentControl(InstrumentType instrumentType, IDriver driver)
        {
            _driver = driver;

            InstrumentType = instrumentType;
        }

        /// <summary>
        /// Dispose(false) does no work, so the finalizer releases nothing; only an explicit
        /// Dispose() disconnects.
        /// </summary>
        ~BrimetoInstrumentControl()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Because this is async void, Dispose() returns to its caller at the first await that does
        /// not finish at once. The disconnect, the clearing of listeners and the deregistration
        /// then complete later on another thread.
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed)
                {
                    return;
                }

                // Set before closing so that any later public call fails through DisposedCheck.
                // For the same reason, the close below passes true to skip that check.
                Disposed = true;

                if (_sensor != null)
                {
                    if (_sensor.ConnectionState == SsiConnectionState.Connected || _sensor.ConnectionState == SsiConnectionState.Connecting)
                    {
                        // Zeroing the retry counters stops NotifyConnectionState from swallowing
                        // the coming Disconnected notification as a retry.
                        _retryCountLimit = 0;
                        _retryCountNow = 0;

                        // Waits, bounded by ConnectionChangeTimeout, for a Connecting sensor to
                        // settle into Connected or Disconnected before it is closed.
                        await TaskExtensions.WaitInTimeout(() => _sensor.ConnectionState != SsiConnectionState.Disconnected
                            && _sensor.ConnectionState != SsiConnectionState.Connected, BrimetoDriver.ConnectionChangeTimeout);

                        await CloseConnection(true);
                    }

                    // Covers a sensor that was already Disconnecting by waiting for it to reach
                    // Disconnected. Once CloseConnection has cleared _sensor, the condition is
                    // false at once.
                    await TaskExtensions.WaitInTimeout(() => _sensor != null
                        && _sensor.ConnectionState != SsiConnectionState.Disconnected, BrimetoDriver.ConnectionChangeTimeout);
                }

                lock (_connectionStateEvents)
                {
                    _connectionStateEvents.Clear();
                }

                _driver = null;

                // Drops the mutex entry keyed by this controller's Id, then removes the controller
                // from InstrumentManagement.
                SimpleMutex.Remove(Id);

                InstrumentManagement.RemoveController(this);

                Log.Write(LogLevel.Debug, "Controller disposed.");
            }
        }

        private void DisposedCheck()
        {
            if (Disposed)
            {
                throw new ObjectDisposedException(AlreadyDisposed);
            }
        }

        /// <summary>
        /// Answers whether settings for the given link can be built right now, without connecting.
        /// The builders need a sensor to create connection parameters, so if none exists a
        /// temporary one is created here and disposed again; cannot marks that case.
        /// </summary>
        public bool CanOpenConnection(ConnectionType connectionType, IConnectionParameter parameter = null)
        {
            DisposedCheck();

            var cannot = false;
            if (_sensor == null)
            {
                cannot = true;

                _sensor = _driver.CreateSensor();
            }

            // For USB on the S series this looks for the instrument's network adapter, and for
            // Wi-Fi it runs device discovery, so the answer depends on the machine's current
            // network state.
            var result = connectionType switch
            {
                ConnectionType.Usb => CanOpenConnectionByUsb(),
                ConnectionType.WiFi => CanOpenConnectionByWiFi(),
                ConnectionType.Internal => CanOpenConnectionByInternal(),
                ConnectionType.Bluetooth => CanOpenConnectionByBluetooth(parameter),
                ConnectionType.BluetoothRadio => CanOpenConnectionByBluetoothRadio(parameter),
                ConnectionType.RadioSingle => CanOpenConnectionByRadioSingle(parameter),
                _ => throw new ArgumentOutOfRangeException(nameof(connectionType), InvalidConnectionType)
            };

            if (cannot)
            {
                _sensor.Dispose();
                _sensor = null;
            }

            return result;
        }

        /// <summary>
        /// Opens the link synchronously and returns the outcome recorded by
        /// OnBeginConnectCompleted. With retryCount n, a new attempt follows each failure until the
        /// retry counter, which Disconnected notifications raise, exceeds n. Argument errors are
        /// rethrown; any other exception is logged, reported as Disconnected and turned into the
        /// returned result.
        /// </summary>
        public ConnectionResult OpenConnection(ConnectionType connectionType, IConnectionParameter parameter = null,
            int retryCount = 0)
        {
            // Reset first so that a result from an earlier call cannot leak into this one; the
            // connect callback overwrites it.
            _conResult = ConnectionResult.Failed;

            DisposedCheck();

            // Per-controller gate shared with CloseConnection, so opening and closing never
            // overlap. If the gate cannot be taken, the call fails at once.
            if (SemaphoreExtensions.Wait(Id) == false)
            {
                return ConnectionResult.Failed;
            }

            Log.Write(LogLevel.Debug, $"IInstrumentControl::OpenConnection() instrument='{InstrumentType}, connection={connectionType}");

            var connectionLockTaken = false;

            try
            {
                if (_sensor != null)
                {
                    // An existing Connected sensor is reused. Any other sensor is unhooked and
                    // disposed, and a fresh one is created for the new attempt sequence.
                    if (_sensor.ConnectionState == SsiConnectionState.Connected)
                    {
                        Log.Write(LogLevel.Debug, "Connect to instrument successfully. (already connected.)");

                        return ConnectionResult.Success;
                    }

                    _sensor.ConnectionStateChanged -= OnConnectionStateChanged;

                    _sensor.Dispose();
                }

                _sensor = _driver.CreateSensor();

                // Removing the handler before adding it keeps it from being attached twice to the
                // same sensor.
                _sensor.ConnectionStateChanged -= OnConnectionStateChanged;
                _sensor.ConnectionStateChanged += OnConnectionStateChanged;

                CurrentConnectionType = connectionType;

                try
                {
                    var supportedTypes = string.Join(", ", _sensor.ListSupportedConnectionTypes()).Trim();

                    Log.Write(LogLevel.Trace, "Supported connection types : " + supportedTypes);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Error, "ListSupportedConnectionTypes()", ex);
                }

                // Returns before any Connecting notification and before the connection mutex is
                // taken, so the finally block releases only the gate.
                if (IsSupported(connectionType) == false)
                {
                    Log.Write(LogLevel.Error, $"Failed to connect to instrument. ('{connectionType}' is not supported.)");
                    return ConnectionResult.Failed;
                }
                // The counters are zeroed around the Connecting notification so that it is
                // published rather than treated as a retry step; only then is the caller's retry
                // limit armed.
                _retryCountLimit = 0;
                _retryCountNow = 0;
                NotifyConnectionState(ConnectionState.Connecting);

                _retryCountLimit = retryCount;
                _retryCountNow = 0;

                while (true)
                {
                    // Taken here and released by OnBeginConnectCompleted in its finally block,
                    // after the connect has ended.
                    SimpleMutex.Wait(_connectionLock);
                    connectionLockTaken = true;

                    // Each branch builds settings and calls BeginConnect, which returns before the
                    // connect completes. A missing USB or Wi-Fi target throws here instead.
                    switch (connectionType)
                    {
                        case ConnectionType.Usb:
                            OpenConnectionByUsb();
                            break;

                        case ConnectionType.WiFi:
                            OpenConnectionByWiFi();
                            break;

                        case ConnectionType.Internal:
                            OpenConnectionByInternal();
                            break;

                        case ConnectionType.Bluetooth:
                            OpenConnectionByBluetooth(parameter);
                            break;

                        case ConnectionType.BluetoothRadio:
                            OpenConnectionByBluetoothRadio(parameter);
                            break;

                        case ConnectionType.RadioSingle:
                            OpenConnectionByRadioSingle(parameter);
                            break;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(connectionType), InvalidConnectionType);
                    }

                    // Blocks until the connect callback releases the mutex. The callback does that
                    // only after EndConnect and, on success, after waiting for ConnectionState to
                    // become Connected, so the check below sees the settled state.
                    SimpleMutex.Wait(_connectionLock);

                    if (_sensor.ConnectionState == SsiConnectionState.Connected)
                    {
                        return ConnectionResult.Success;
                    }

                    // Example with retryCount 2, assuming each failed attempt raises a
                    // Disconnected event: the counter reaches 1, then 2, and the loop retries each
                    // time; it then reaches 3, which exceeds 2, so the loop ends after three
                    // attempts. With retryCount 0 there is a single attempt.
                    if ((_retryCountLimit <= 0) || (_retryCountNow > _retryCountLimit))
                    {
                        break;
                    }

                    // Released so that the next iteration can take it again before the next
                    // BeginConnect.
                    SimpleMutex.Release(_connectionLock);
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to connect to instrument.", ex);

                if (ConnectionState != ConnectionState.Disconnected)
                {
                    NotifyConnectionState(ConnectionState.Disconnected);
                }

                // Wrong parameter types and unresolved Bluetooth devices reach the caller as
                // ArgumentException, including ArgumentOutOfRangeException for an unknown type.
                // Other failures fall through to return _conResult.
                if (ex is ArgumentException)
                {
                    throw;
                }
            }
            finally
            {
                // The flag stays true after the first acquisition; on the exits from inside the
                // loop, the mutex is held at this point.
                if (connectionLockTaken)
                {
                    SimpleMutex.Release(_connectionLock);
                }
                SemaphoreExtensions.Release(Id);
            }

            return _conResult;
        }

        /// <summary>
        /// Runs the blocking OpenConnection on a pool thread, which stays blocked for the whole
        /// connect and retry sequence.
        /// </summary>
        public async Task<ConnectionResult> OpenConnectionAsync(ConnectionType connectionType,
            IConnectionParameter connectionParameter = null, int retryCount = 0)
        {
            return await Task.Run(() => OpenConnection(connectionType, connectionParameter, retryCount));
        }

        public bool CloseConnection()
        {
            // Runs the close on a pool thread and blocks for its result, so the awaits inside do
            // not try to resume on the caller's synchronization context.
            return Task.Run(() => CloseConnection(false)).Result;
        }

        public async Task<bool> CloseConnectionAsync()
        {
            return await CloseConnection(false);
        }

        /// <summary>
        /// Disposes this controller's unit controls, disconnects the sensor, waits for the
        /// Disconnected notification and discards the sensor. isDispose skips the disposed check
        /// because Dispose sets Disposed before calling here. Returns true when already
        /// disconnected or after a completed close, and false when the gate cannot be taken or a
        /// step throws.
        /// </summary>
        private async Task<bool> CloseConnection(bool isDispose)
        {
            if (isDispose == false)
            {
                DisposedCheck();
            }

            // Zeroed before anything else so that the Disconnected notification that follows is
            // published instead of being counted as a retry.
            _retryCountLimit = 0;
            _retryCountNow = 0;

            if (SemaphoreExtensions.Wait(Id) == false)
            {
                return false;
            }

            Log.Write(LogLevel.Debug, $"IInstrumentControl::CloseConnection() instrument='{InstrumentType}");

            try
            {
                if (_sensor == null || _sensor.ConnectionState == SsiConnectionState.Disconnected)
                {
                    Log.Write(LogLevel.Debug, "Disconnect from instrument successfully. (already disconnected.)");

                    return true;
                }

                try
                {
                    var supportedModes = string.Join(", ", _sensor.ListSupportedDisconnectModes()).Trim();

                    Log.Write(LogLevel.Trace,
                        "- Supported disconnect modes : " + supportedModes);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Error, "ListSupportedDisconnectModes()", ex);
                }

                // The mutex keyed by Id is released while the unit controls are disposed and is
                // taken back before Disconnect.
                SimpleMutex.Release(Id);

                if (ManagedUnits.ContainsKey(Id))
                {
                    // Unit disposal runs on a pool task while this method polls every millisecond.
                    // The loop ends only when the list is empty, so it relies on each unit's
                    // disposal taking that unit out of ManagedUnits, as RemoveUnit does.
                    Task.Run(() => ListExtensions.ForEach(ManagedUnits[Id], x => x.Dispose()));

                    while (ManagedUnits[Id].Any())
                    {
                        await Task.Delay(1);
                    }

                    ManagedUnits.Remove(Id);
                }

                SimpleMutex.Wait(Id);

                _sensor.Disconnect();

                // ConnectionState is updated from the sensor's events, so this waits, up to
                // ConnectionChangeTimeout, for the Disconnected notification to arrive.
                await TaskExtensions.WaitInTimeout(() => !(ConnectionState == ConnectionState.Disconnected), BrimetoDriver.ConnectionChangeTimeout);

                if (_sensor != null)
                {
                    _sensor.Dispose();
                    _sensor.ConnectionStateChanged -= OnConnectionStateChanged;
                }

                _sensor = null;

                Log.Write(LogLevel.Debug, "Disconnect from instrument successfully.");

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to disconnect from instrument.", ex);
            }
            finally
            {
                SemaphoreExtensions.Release(Id);
            }

            return false;
        }

        /// <summary>
        /// Typed wrapper over GetUnitControlInternal. The direct cast throws InvalidCastException
        /// if TUnitControl does not match the class created for unitType.
        /// </summary>
        public bool GetUnitControl<TUnitControl>(UnitType unitType, out TUnitControl unitControl)
            where TUnitControl : class, IUnitControl
        {
            unitControl = default;

            var result = GetUnitControlInternal(unitType, out var unitControlBase);

            if (result)
            {
                unitControl = (TUnitControl)unitControlBase;
            }

            return result;
        }

        public bool GetUnitControl(UnitType unitType, out IUnitControl unitControl)
        {
            return GetUnitControlInternal(unitType, out unitControl);
        }

        /// <summary>
        /// Returns the cached control for this unit type while it is still alive; a disposed one is
        /// dropped and replaced. Creating a new control requires the Connected state, otherwise
        /// InvalidOperationException is thrown, and the method returns false when the sensor lacks
        /// the needed interfaces. Lookup and insertion both run under the ManagedUnits lock, so
        /// concurrent callers receive the same instance.
        /// </summary>
        private bool GetUnitControlInternal(UnitType unitType, out IUnitControl unitControl)
        {
            DisposedCheck();

            unitControl = null;

            lock (ManagedUnits)
            {
                if (ManagedUnits.ContainsKey(Id))
                {
                    unitControl = ManagedUnits[Id].FirstOrDefault(x => x.UnitType == unitType);
                }

                if (unitControl != null)
                {
                    if (!unitControl.Disposed)
                    {
                        return true;
                    }

                    ManagedUnits[Id].Remove(unitControl);
                    unitControl = null;
                }

                Log.Write(LogLevel.Info, $"IInstrumentControl::GetUnitControl() unit='{unitType}'");

                if (ConnectionState != ConnectionState.Connected)
                {
                    throw new InvalidOperationException(NotConnected);
                }

                if (IsSupported(unitType) == false)
                {
                    Log.Write(LogLevel.Warning, $"Failed to create unit control. ('{unitType}' is not supported.)");
                    return false;
                }

                // Only the Measurement, Angle and Servo controls receive Model and SerialNumber.
                // Both are read here, where the connected check above keeps Model from throwing
                // for lack of a connection.
                unitControl = unitType switch
                {
                    UnitType.Measurement => new BrimetoMeasurementUnitControl(_sensor, Id, Model, SerialNumber),
                    UnitType.Angle => new BrimetoAngleUnitControl(_sensor, Id, Model, SerialNumber),
                    UnitType.Target => new BrimetoTargetUnitControl(_sensor, Id),
                    UnitType.Tilt => new BrimetoTiltUnitControl(_sensor, Id),
                    UnitType.Servo => new BrimetoServoUnitControl(_sensor, Id, Model, SerialNumber),
                    UnitType.Light => new BrimetoLightUnitControl(_sensor, Id),
                    UnitType.Reticle => new BrimetoReticleUnitControl(_sensor, Id),
                    UnitType.Focus => new BrimetoFocusUnitControl(_sensor, Id),
                    UnitType.Display => new BrimetoDisplayUnitControl(_sensor, Id),
                    UnitType.Power => new BrimetoPowerUnitControl(_sensor, Id),
                    UnitType.Vision => new BrimetoVisionUnitControl(_sensor, Id),
                    UnitType.Panorama => new BrimetoPanoramaUnitControl(_sensor, Id),
                    UnitType.Scan => new BrimetoScanUnitControl(_sensor, Id),
                    UnitType.Sensor => new BrimetoSensorUnitControl(_sensor, Id),
                    UnitType.Input => new BrimetoInputUnitControl(_sensor, Id),
                    UnitType.Configuration => new BrimetoConfigurationUnitControl(_sensor, Id),

                    _ => throw new ArgumentOutOfRangeException(nameof(unitType), InvalidUnitType)
                };

                // The per-controller list is created on first use and removed again by
                // CloseConnection.
                if (ManagedUnits.ContainsKey(Id) == false)
                {
                    ManagedUnits.Add(Id, new List<IUnitControl>());
                }

                ManagedUnits[Id].Add(unitControl);

                return true;
            }
        }

        #endregion Constructor/Destructor

        #region Instant methods

        /// <summary>
        /// Reads one sensor property and returns it boxed as a string, DateTime or long. A missing
        /// properties interface, a missing property or any other value type all yield string.Empty,
        /// so callers that cast to DateTime or long get an InvalidCastException in those cases. The
        /// properties below catch that exception. Not being connected throws
        /// InvalidOperationException.
        /// </summary>
        private object GetSenserProperty<TProperty>() where TProperty : class, ISensorProperty
        {
            DisposedCheck();

            if (ConnectionState != ConnectionState.Connected)
            {
                throw new InvalidOperationException(NotConnected);
            }

            // Prefers the interface cached when the Connected event was handled, and asks the
            // sensor only if there is no cache yet.
            var ssiSensorProperties = _sensorProperties ?? _sensor.GetInterface<ISsiSensorProperties>();
            if (ssiSensorProperties == null)
            {
                return string.Empty;
            }

            var sensorProperty = ssiSensorProperties.GetProperty<TProperty>();
            if (sensorProperty == null)
            {
                return string.Empty;
            }

            if (sensorProperty is ISensorProperty<string> value1)
            {
                return value1.Value;
            }
            if (sensorProperty is ISensorProperty<DateTime> value2)
            {
                return value2.Value;
            }
            if (sensorProperty is ISensorProperty<long> value3)
            {
                return value3.Value;
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks which sensor interfaces back a unit type. While a link-down wait is running, it
        /// reports false for every type. Without a live sensor, a temporary one is created and then
        /// disposed. Any exception, including the one thrown for an unknown unit type, is logged
        /// and turned into false.
        /// </summary>
        public bool IsSupported(UnitType unitType)
        {
            DisposedCheck();

            try
            {
                if (_linkdownTimer != null)
                {
                    Log.Write(LogLevel.Warning, "Instrument is not active.");

                    return false;
                }

                lock (Locker)
                {
                    var isSupported = false;

                    bool isTempSensor = false;
                    var targetSensor = _sensor;
                    if (targetSensor == null)
                    {
                        isTempSensor = true;
                        targetSensor = _driver.CreateSensor();
                    }

                    switch (unitType)
                    {
                        case UnitType.Measurement:
                            isSupported = targetSensor.IsSupported<ISsiMeasurement>() 
                                || targetSensor.IsSupported<ISsiTracking>();
                            break;

                        case UnitType.Angle:
                            isSupported = targetSensor.IsSupported<ISsiIdleAngles>();
                            break;

                        // A target control needs both the targets and the search interfaces; the
                        // other types that list several interfaces accept any one of them.
                        case UnitType.Target:
                            isSupported = targetSensor.IsSupported<ISsiTargets>() 
                                && targetSensor.IsSupported<ISsiSearch>();
                            break;

                        case UnitType.Tilt:
                            isSupported = targetSensor.IsSupported<ISsiTilt>();
                            break;

                        case UnitType.Servo:
                            isSupported = targetSensor.IsSupported<ISsiJoystick>()
                                || targetSensor.IsSupported<ISsiServo>()
                                || targetSensor.IsSupported<ISsiFace>();
                            break;

                        case UnitType.Light:
                            isSupported = targetSensor.IsSupported<ISsiTrackLight>() 
                                || targetSensor.IsSupported<ISsiStatusLight>();
                            break;

                        case UnitType.Reticle:
                            isSupported = targetSensor.IsSupported<ISsiReticle>();
                            break;

                        case UnitType.Focus:
                            isSupported = targetSensor.IsSupported<ISsiServoFocus>()
                                || targetSensor.IsSupported<ISsiServoFocusAdvanced>();
                            break;

                        case UnitType.Display:
                            isSupported = targetSensor.IsSupported<ISsiDisplayBeta>();
                            break;

                        case UnitType.Power:
                            isSupported = targetSensor.IsSupported<ISsiPower>();
                            break;

                        // Both types share the vision interface and differ only in the camera
                        // feature required: Vision needs at least one camera with Video, Panorama
                        // at least one with Panoramic. With no cameras, the result is false.
                        case UnitType.Vision:
                        case UnitType.Panorama:
                            if (targetSensor.IsSupported<ISsiVision>())
                            {
                                var ssiVision = targetSensor.GetInterface<ISsiVision>();

                                if (unitType == UnitType.Vision)
                                {
                                    isSupported = ssiVision.ListAvailableCameras().Any(x 
                                        => ssiVision.GetCamera(x).HasFeature(CameraFeatureType.Video));
                                }
                                else if (unitType == UnitType.Panorama)
                                {
                                    isSupported = ssiVision.ListAvailableCameras().Any(x 
                                        => ssiVision.GetCamera(x).HasFeature(CameraFeatureType.Panoramic));
                                }
                            }
                            break;

                        case UnitType.Scan:
                            isSupported = targetSensor.IsSupported<ISsiScanner>();
                            break;

                        case UnitType.Sensor:
                            isSupported = targetSensor.IsSupported<ISsiPressure>()
                                || targetSensor.IsSupported<ISsiTemperature>();
                            break;

                        // Input is decided by the same display interface as Display.
                        case UnitType.Input:
                            isSupported = targetSensor.IsSupported<ISsiDisplayBeta>();
                            break;

                        case UnitType.Configuration:
                            isSupported = targetSensor.IsSupported<ISsiRadioConfigurationTS>();
                            break;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(unitType), InvalidUnitType);
                    }

                    if (isTempSensor)
                    {
                        targetSensor.Dispose();
                    }

                    return isSupported;
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, $"Unhandled error occured at 'IsSupported(UnitType.{unitType})'", ex);

                return false;
            }
        }

        /// <summary>
        /// Unlike the unit check, this is not wrapped in a try and ignores the link-down timer.
        /// </summary>
        public bool IsSupported(ConnectionType connectionType)
        {
            DisposedCheck();

            return CheckSupported(connectionType);
        }

        /// <summary>
        /// Maps the public connection type to the sensor's connection type and asks the sensor,
        /// using a temporary sensor when none exists. For the S series, both USB and Wi-Fi are
        /// checked against RemoteIpNetwork; other families use USBCable and RemoteIpWifi. None is
        /// always false.
        /// </summary>
        private bool CheckSupported(ConnectionType connectionType)
        {
            var isSupported = false;

            bool isTempSensor = false;
            ISensor targetSensor = _sensor;
            if (targetSensor == null)
            {
                isTempSensor = true;
                targetSensor = _driver.CreateSensor();
            }

            switch (connectionType)
            {
                case ConnectionType.Usb:
                    if (InstrumentType == InstrumentType.BrimetoSSeries)
                    {
                        isSupported = targetSensor.IsSupported(SsiConnectionType.RemoteIpNetwork);
                    }
                    else
                    {
                        isSupported = targetSensor.IsSupported(SsiConnectionType.USBCable);
                    }

                    break;

                case ConnectionType.WiFi:
                    if (InstrumentType == InstrumentType.BrimetoSSeries)
                    {
                        isSupported = targetSensor.IsSupported(SsiConnectionType.RemoteIpNetwork);
                    }
                    else
                    {
                        isSupported = targetSensor.IsSupported(SsiConnectionType.RemoteIpWifi);
                    }

                    break;

                case ConnectionType.Bluetooth:
                    isSupported = targetSensor.IsSupported(SsiConnectionType.BluetoothSocket);
                    break;

                case ConnectionType.BluetoothRadio:
                    isSupported = targetSensor.IsSupported(SsiConnectionType.RadioBluetoothSocket);
                    break;

                case ConnectionType.RadioSingle:
                    isSupported = targetSensor.IsSupported(SsiConnectionType.RadioSpecific);
                    break;

                case ConnectionType.Internal:
                    isSupported = targetSensor.IsSupported(SsiConnectionType.BuiltInLan);
                    break;

                case ConnectionType.None:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(connectionType), InvalidConnectionType);
            }

            if (isTempSensor)
            {
                targetSensor.Dispose();
            }

            return isSupported;
        }

        /// <summary>
        /// The query is lazy: CheckSupported runs, possibly creating temporary sensors, each time
        /// the result is enumerated, while the disposed check happens only at this call.
        /// </summary>
        public IEnumerable<ConnectionType> ListSupportedConnectionTypes()
        {
            DisposedCheck();

            return Enum.GetValues(typeof(ConnectionType)).Cast<ConnectionType>().Where(x => CheckSupported(x));
        }

        #endregion Instant methods

        /// <summary>
        /// Completion callback for every BeginConnect. It records the outcome in _conResult and,
        /// whatever happens, releases the connection mutex that OpenConnection is waiting on.
        /// Because this is async void, that release in finally runs only after the await below, so
        /// OpenConnection wakes once Connected is published or StateChangeTimeout passes.
        /// </summary>
        private async void OnBeginConnectCompleted(IAsyncResult ar)
        {
            try
            {
                _sensor.EndConnect(ar);
                // Success disarms retries, so later Disconnected notifications are published
                // normally.
                _retryCountLimit = 0;
                _retryCountNow = 0;

                await TaskExtensions.WaitInTimeout(() => ConnectionState != ConnectionState.Connected, BrimetoDriver.StateChangeTimeout);

                _conResult = ConnectionResult.Success;

                Log.Write(LogLevel.Debug, "Connect to instrument successfully.");
            }
            catch (AlreadyConnectedException)
            {
                _retryCountLimit = 0;
                _retryCountNow = 0;
                _conResult = ConnectionResult.Success;

                Log.Write(LogLevel.Warning, "Instrument is already connected.");
            }
            catch (Exception ex)
            {
                _conResult = ConnectionResult.Failed;

                // An instrument in use maps to FailedInUse, and a message containing EN_NO_POWER
                // maps to FailedLowPower; everything else stays Failed.
                if (ex is InstrumentInUseException)
                {
                    _conResult = ConnectionResult.FailedInUse;
                }
                else if (ex.Message.Contains("EN_NO_POWER"))
                {
                    _conResult = ConnectionResult.FailedLowPower;
                }
                // Failures are logged only when no retry will follow: either there is no limit, or
                // the counter has passed it.
                if (( _retryCountLimit <= 0 ) || (_retryCountNow > _retryCountLimit))
                {
                    Log.Write(LogLevel.Error, "Failed to connect to instrument.", ex);
                }
            }
            finally
            {
                SimpleMutex.Release(_connectionLock);
            }
        }

        /// <summary>
        /// Turns sensor state events into public state. A ConnectedLinkDown event does not change
        /// the public state at once; it starts a one-shot timer. Only if no Connected event arrives
        /// before the timer fires is LinkDown published and the connection closed.
        /// </summary>
        internal async void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            lock (ManagedUnits)
            {
                if (ManagedUnits.ContainsKey(Id))
                {
                    // Units are active only in the Connected state, so they go inactive during a
                    // link-down wait and become active again when the link returns.
                    ListExtensions.ForEach(ManagedUnits[Id], x =>
                    {
                        if (x is BaseBrimetoInterfaceUnitControl unit)
                        {
                            unit.SetIsActive(e.ConnectionState == SsiConnectionState.Connected);
                        }
                    });
                }
            }

            // After the timer has fired, late Connected or ConnectedLinkDown events are ignored.
            // The next other state, such as Disconnecting from the close, clears the flag and is
            // handled normally.
            if (_linkdowned)
            {
                if ((e.ConnectionState == SsiConnectionState.Connected) || (e.ConnectionState == SsiConnectionState.ConnectedLinkDown))
                {
                    Log.Write(LogLevel.Warning, "Already link downed.");

                    return;
                }

                _linkdowned = false;
            }

            // The link came back before the timer fired. The timer is cancelled and the method
            // returns without repeating the Connected setup or notifying, since the link-down
            // event did not change the public state.
            if ((_linkdownTimer != null) && (e.ConnectionState == SsiConnectionState.Connected))
            {
                Log.Write(LogLevel.Debug, "Connection state returned from link down.");

                _linkdownTimer?.Dispose();
                _linkdownTimer = null;

                return;
            }

            // While a link-down wait is running, Connecting, Disconnecting and Disconnected events
            // are not published either.
            if (_linkdownTimer == null)
            {
                switch (e.ConnectionState)
                {
                    case SsiConnectionState.Connected:
                        {
                            try
                            {
                                var supported = string.Join(", ", _sensor.ListSupportedInterfaceTypes()).Trim();

                                Log.Write(LogLevel.Trace, "Supported interface types : " + supported);
                            }
                            catch (Exception ex)
                            {
                                Log.Write(LogLevel.Error, "ListSupportedInterfaceTypes()", ex);
                            }

                            // Connected is published only after the pause, the property caching
                            // and the streaming setup below. The connect callback waits for that
                            // publication, so all of this work counts against StateChangeTimeout.
                            await Task.Delay(100);

                            _sensorProperties = _sensor.GetInterface<ISsiSensorProperties>();

                            if (_sensor.IsSupported<ISsiIdleAngles>())
                            {
                                _sensor.GetInterface<ISsiIdleAngles>().StartStreamingIdleAngles();
                            }

                            // Target entries kept from an earlier connection under this Id are
                            // discarded, so the new session starts without them.
                            if (BrimetoTargetUnitControl.ManagedTargets.ContainsKey(Id))
                            {
                                BrimetoTargetUnitControl.ManagedTargets.Remove(Id);
                            }

                            if (BrimetoTargetUnitControl.ToNotifyTargets.ContainsKey(Id))
                            {
                                BrimetoTargetUnitControl.ToNotifyTargets.Remove(Id);
                            }

                            if (_sensor.IsSupported<ISsiTilt>())
                            {
                                _sensor.GetInterface<ISsiTilt>().StartStreamingTiltValues();
                            }

                            if (_sensor.IsSupported<ISsiTiltCompensator>())
                            {
                                _sensor.GetInterface<ISsiTiltCompensator>().EnableCompensator();
                            }

                            NotifyConnectionState(ConnectionState.Connected);
                        }
                        break;

                    case SsiConnectionState.Connecting:
                        NotifyConnectionState(ConnectionState.Connecting);
                        break;

                    case SsiConnectionState.Disconnected:
                        NotifyConnectionState(ConnectionState.Disconnected);
                        break;

                    case SsiConnectionState.Disconnecting:
                        NotifyConnectionState(ConnectionState.Disconnecting);
                        break;

                    default:
                        break;
                }
            }

            if ((_linkdownTimer == null) && (e.ConnectionState == SsiConnectionState.ConnectedLinkDown))
            {
                // The single-argument Timer constructor does not start the timer. Change below
                // arms it once, for LinkDownWaitTimeout milliseconds, with no period.
                _linkdownTimer = new Timer(args =>
                {
                    Log.Write(LogLevel.Warning, "Wait link down timer's callback received.");

                    _linkdownTimer?.Dispose();
                    _linkdownTimer = null;

                    // LinkDown is published before _linkdowned is set and the close starts.
                    // CloseConnection blocks this timer thread until it finishes.
                    NotifyConnectionState(ConnectionState.LinkDown);
                    _linkdowned = true;

                    CloseConnection();
                });

                _linkdownTimer.Change(LinkDownWaitTimeout, Timeout.Infinite);

                Log.Write(LogLevel.Debug, $"Wait link down timer started. (timeout: {LinkDownWaitTimeout}ms)");
            }
        }

        /// <summary>
        /// Recorded by OpenConnection before the connect starts, even if that attempt then fails.
        /// </summary>
        internal ConnectionType CurrentConnectionType { get; private set; } = ConnectionType.Internal;

        #region Driver

        public InstrumentType InstrumentType { get; } = InstrumentType.Unknown;

        public bool Disposed { get; private set; }

        #region Static values

        /// <summary>
        /// Milliseconds that a ConnectedLinkDown state may last before it is reported as LinkDown.
        /// The value is read when the timer starts, so a change affects only the next link loss.
        /// </summary>
        public int LinkDownWaitTimeout { get; set; } = 5000;

        /// <summary>
        /// Key for ManagedUnits, the per-controller mutex and gate, and the static target
        /// dictionaries. The prefix is fixed and the rest is a new GUID.
        /// </summary>
        public string Id { get; } = $"TIC{Misc.CreateGuid()}";

        /// <summary>
        /// There is no try here, so this throws when not connected, and throws InvalidCastException
        /// if the property holds a non-string value.
        /// </summary>
        public string Name => (string)GetSenserProperty<ISensorNameProperty>();

        /// <summary>
        /// A numeric model code is mapped through BrimetoDriver.ModelTables. A non-numeric or
        /// unknown value is returned unchanged. This getter also throws when not connected.
        /// </summary>
        public string Model
        {
            get
            {
                var value = (string)GetSenserProperty<ISensorModelProperty>();
                if (int.TryParse(value, out var key) && BrimetoDriver.ModelTables.ContainsKey(key))
                {
                    return BrimetoDriver.ModelTables[key];
                }

                return value;
            }
        }

        /// <summary>
        /// Any failure, including having no connection, yields an empty string.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                try
                {
                    return (string)GetSenserProperty<ISensorSerialNumberProperty>();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Same empty-string fallback as SerialNumber.
        /// </summary>
        public string Firmware
        {
            get
            {
                try
                {
                    return (string)GetSenserProperty<ISensorFirmwareProperty>();
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Looked up by the raw numeric model code first, not the mapped Model name, then by
        /// instrument type. Returns NaN when neither table has an entry or reading the model fails.
        /// </summary>
        public double CarrierWaveLength
        {
            get
            {
                try
                {
                    var value = (string)GetSenserProperty<ISensorModelProperty>();
                    if (int.TryParse(value, out var key) && BrimetoDriver.CarrierWaveLengthTables.ContainsKey(key))
                    {
                        return BrimetoDriver.CarrierWaveLengthTables[key];
                    }

                    if (BrimetoDriver.CarrierWaveLength2Tables.ContainsKey(InstrumentType))
                    {
                        return BrimetoDriver.CarrierWaveLength2Tables[InstrumentType];
                    }
                }
                catch
                {
                    // ignored
                }

                return double.NaN;
            }
        }

        /// <summary>
        /// Same lookup order and NaN fallback as CarrierWaveLength, against the refractive index
        /// tables.
        /// </summary>
        public double RefractiveIndex
        {
            get
            {
                try
                {
                    var value = (string)GetSenserProperty<ISensorModelProperty>();
                    if (int.TryParse(value, out var key) && BrimetoDriver.RefractiveIndexTables.ContainsKey(key))
                    {
                        return BrimetoDriver.RefractiveIndexTables[key];
                    }

                    if (BrimetoDriver.RefractiveIndex2Tables.ContainsKey(InstrumentType))
                    {
                        return BrimetoDriver.RefractiveIndex2Tables[InstrumentType];
                    }
                }
                catch
                {
                    // ignored
                }

                return double.NaN;
            }
        }

        /// <summary>
        /// Zero ticks, equal to DateTime.MinValue, is returned when not connected or when the
        /// property is missing, because string.Empty then fails the cast.
        /// </summary>
        public DateTime FirmwareWarrantyDate
        {
            get
            {
                try
                {
                    return (DateTime)GetSenserProperty<ISensorFirmwareWarrantyDateProperty>();
                }
                catch
                {
                    return new DateTime(0);
                }
            }
        }

        /// <summary>
        /// Same fallback as FirmwareWarrantyDate.
        /// </summary>
        public DateTime FirmwareExpireDate
        {
            get
            {
                try
                {
                    return (DateTime)GetSenserProperty<ISensorFirmwareExpireDateProperty>();
                }
                catch
                {
                    return new DateTime(0);
                }
            }
        }

        /// <summary>
        /// Unboxing the empty-string fallback to long fails, so a missing property or having no
        /// connection gives 0.
        /// </summary>
        public long InstalledMemory
        {
            get
            {
                try
                {
                    return (long)GetSenserProperty<ISensorInstalledMemoryProperty>();
                }
                catch
                {
                    return 0;
                }
            }
        }

        #endregion Static values

        /// <summary>
        /// Changed only by NotifyConnectionState; it can stay Connected during a link-down wait.
        /// </summary>
        public ConnectionState ConnectionState { get; private set; } = ConnectionState.Disconnected;
        #endregion Driver

        #region Interface Control

        /// <summary>
        /// Written by OnBeginConnectCompleted on the callback thread and read by OpenConnection
        /// after the connection mutex hands over.
        /// </summary>
        private ConnectionResult _conResult = ConnectionResult.Failed;

        private IDriver _driver;

        /// <summary>
        /// Replaced on every OpenConnection, set to null by CloseConnection, and handed to each
        /// unit control when it is created.
        /// </summary>
        internal ISensor _sensor;

        /// <summary>
        /// Retry limit from OpenConnection and the count of Disconnected notifications seen. While
        /// the limit is above zero, NotifyConnectionState swallows Connecting and Disconnected
        /// until the count passes the limit.
        /// </summary>
        private int _retryCountLimit;
        private int _retryCountNow;

        /// <summary>
        /// Cached on each Connected event and used by GetSenserProperty before it asks the sensor.
        /// </summary>
        private ISsiSensorProperties _sensorProperties;

        /// <summary>
        /// Non-null while a link-down wait is running; IsSupported(UnitType) returns false during
        /// that time.
        /// </summary>
        private Timer _linkdownTimer;

        /// <summary>
        /// Set when the link-down timer has fired, and cleared when a state other than Connected or
        /// ConnectedLinkDown arrives.
        /// </summary>
        private bool _linkdowned;

        #region Bluetooth

        //Open bluetooth connection without radio.
        private bool CanOpenConnectionByBluetooth(IConnectionParameter parameter)
        {
            // Building the settings is the whole check; an unresolved device throws inside and
            // counts as false.
            if (parameter is IBluetoothConnectionParameter bluetooth)
            {
                try
                {
                    if (GetConnctionSettingsByBluetooth(bluetooth) != null)
                    {
                        return true;
                    }
                }
                catch
                {
                    // ignored
                }
            }

            return false;
        }

        private void OpenConnectionByBluetooth(IConnectionParameter parameter)
        {
            if (parameter is IBluetoothConnectionParameter bluetooth)
            {
                var connectionSettings = GetConnctionSettingsByBluetooth(bluetooth);
                if (connectionSettings == null)
                {
                    throw new NotImplementedException();
                }

                _sensor.BeginConnect(connectionSettings, OnBeginConnectCompleted);
            }
            else
            {
                throw new ArgumentException(InvalidConnectionParameter, nameof(parameter));
            }
        }

        private ConnectionSettings GetConnctionSettingsByBluetooth(IBluetoothConnectionParameter bluetooth)
        {
            var conParamList = new List<SsiConnectionParameter>();
            conParamList.Add(CreateBluetoothSocketSettings(bluetooth));

            return new ConnectionSettings(SsiConnectionType.BluetoothSocket, conParamList);
        }

        /// <summary>
        /// A concrete BluetoothConnectionParameter already carries the port. Other implementations
        /// are resolved by device name first, and by hardware address only if that fails. Lookup
        /// exceptions are swallowed, and only a total miss throws ArgumentException, whose
        /// parameter name is the device name followed by the address in parentheses.
        /// </summary>
        private IConnectionParameterBluetoothSocketSettings CreateBluetoothSocketSettings(IBluetoothConnectionParameter parameter)
        {
            // Uses the live sensor to create the parameter object, so a sensor must exist before
            // this is called.
            var bt = _sensor.CreateConnectionParameter(ConnectionParameterType.BluetoothSocketSettings) as IConnectionParameterBluetoothSocketSettings;
            if (parameter is BluetoothConnectionParameter value)
            {
                bt.BluetoothParameter = bt.CreateBluetoothParameter(value.Port);
            }
            else
            {
                BluetoothConnectionParameter btInfo = null;

                try
                {
                    btInfo = BluetoothConnectionParameter.CreateFromDeviceName(parameter.DeviceName);
                }
                catch
                {
                }

                try
                {
                    btInfo ??= BluetoothConnectionParameter.CreateFromHardwareAddress(parameter.Address);
                }
                catch
                {
                }

                if (btInfo == null)
                {
                    throw new ArgumentException(DeviceNotFound, parameter.DeviceName + "(" + parameter.Address + ")");
                }

                bt.BluetoothParameter = bt.CreateBluetoothParameter(btInfo.Port);
            }

            return bt;
        }
        #endregion Bluetooth

        #region BluetoothRadio

        //Open bluetooth connection with radio.
        private bool CanOpenConnectionByBluetoothRadio(IConnectionParameter parameter)
        {
            if (parameter is IBluetoothRadioConnectionParameter bluetooth)
            {
                try
                {
                    if (GetConnctionSettingsByBluetoothRadio(bluetooth) != null)
                    {
                        return true;
                    }
                }
                catch
                {
                    // ignored
                }
            }

            return false;
        }

        private void OpenConnectionByBluetoothRadio(IConnectionParameter parameter)
        {
            if (parameter is IBluetoothRadioConnectionParameter bluetooth)
            {
                var connectionSettings = GetConnctionSettingsByBluetoothRadio(bluetooth);
                if (connectionSettings == null)
                {
                    throw new NotImplementedException();
                }

                _sensor.BeginConnect(connectionSettings, OnBeginConnectCompleted);
            }
            else
            {
                throw new ArgumentException(InvalidConnectionParameter, nameof(parameter));
            }
        }

        /// <summary>
        /// Radio over Bluetooth sends both the Bluetooth socket settings and the radio channel and
        /// network id.
        /// </summary>
        private ConnectionSettings GetConnctionSettingsByBluetoothRadio(IBluetoothRadioConnectionParameter bluetooth)
        {
            var conParamList = new List<SsiConnectionParameter>();
            conParamList.Add(CreateBluetoothSocketSettings(bluetooth));
            conParamList.Add(CreateRadioSettings(bluetooth));

            return new ConnectionSettings(SsiConnectionType.RadioBluetoothSocket, conParamList);
        }
        #endregion BluetoothRadio

        #region Internal

        ///Open internal connection (Instrument's internal user interface)
        private bool CanOpenConnectionByInternal()
        {
            // There are no settings to resolve, so the built-in link is always reported as
            // openable; IsSupported decides whether the sensor really offers it.
            return true;
        }

        private void OpenConnectionByInternal()
        {
            _sensor.BeginConnect(
                new ConnectionSettings(SsiConnectionType.BuiltInLan), OnBeginConnectCompleted);
        }

        #endregion Internal

        #region RadioSingle

        //Radio single Open connection without port.
        private bool CanOpenConnectionByRadioSingle(IConnectionParameter parameter)
        {
            if (parameter is IRadioConnectionParameter radio)
            {
                try
                {
                    if (GetConnctionSettingsByRadioSingle(radio) != null)
                    {
                        return true;
                    }
                }
                catch
                {
                    // ignored
                }
            }

            return false;
        }

        private void OpenConnectionByRadioSingle(IConnectionParameter parameter)
        {
            if (parameter is IRadioConnectionParameter radio)
            {
                var connectionSettings = GetConnctionSettingsByRadioSingle(radio);
                if (connectionSettings == null)
                {
                    throw new NotImplementedException();
                }

                _sensor.BeginConnect(connectionSettings, OnBeginConnectCompleted);
            }
            else
            {
                throw new ArgumentException(InvalidConnectionParameter, nameof(parameter));
            }
        }

        /// <summary>
        /// Radio only: just the channel and network id, with no Bluetooth socket.
        /// </summary>
        private ConnectionSettings GetConnctionSettingsByRadioSingle(IRadioConnectionParameter radio)
        {
            var conParamList = new List<SsiConnectionParameter>();
            conParamList.Add(CreateRadioSettings(radio));

            return new ConnectionSettings(SsiConnectionType.RadioSpecific, conParamList);
        }
        #endregion RadioSingle

        #region Radio

        private IConnectionParameterRadioCommonSettings CreateRadioSettings(IRadioConnectionParameter parameter)
        {
            var radio = _sensor.CreateConnectionParameter(ConnectionParameterType.RadioCommonSettings)
                as IConnectionParameterRadioCommonSettings;

            radio.Channel = parameter.Channel;
            radio.NetworkId = parameter.NetworkId;

            return radio;
        }
        #endregion

        #region USB Cable

        ///Open USB Cable connection
        private bool CanOpenConnectionByUsb()
        {
            return GetConnectionSettingByUsb() != null;
        }

        private void OpenConnectionByUsb()
        {
            var connectionSettings = GetConnectionSettingByUsb();

            if (connectionSettings == null)
            {
                throw new InvalidOperationException("Device not found.");
            }

            _sensor.BeginConnect(connectionSettings, OnBeginConnectCompleted);
        }

        /// <summary>
        /// M1 and M1_Carbon use the plain USB cable type with no parameters, and the S series goes
        /// over IP through its USB network adapter. Any other type gives null, so CanOpenConnection
        /// reports false and OpenConnection throws InvalidOperationException, which it logs before
        /// returning Failed.
        /// </summary>
        private ConnectionSettings GetConnectionSettingByUsb()
        {
            ConnectionSettings ret = null;

            switch (InstrumentType)
            {
                case InstrumentType.M1:
                case InstrumentType.M1_Carbon:
                    ret = new ConnectionSettings(SsiConnectionType.USBCable);
                    break;

                case InstrumentType.BrimetoSSeries:
                    ret = CreateCableConnectionSettingsForSXSeries();
                    break;
            }

            return ret;
        }

        #endregion USB Cable

        #region S Series

        /// <summary>
        /// Finds the first network adapter whose description contains the instrument name and uses
        /// the first DHCP server address it reports as the host, on port 5555. If there is no such
        /// adapter or no DHCP server address, the result is null.
        /// </summary>
        private ConnectionSettings CreateCableConnectionSettingsForSXSeries()
        {
            var ipSetting = _sensor.CreateConnectionParameter(ConnectionParameterType.IpSettings)
                as IConnectionParameterIPSettings;

            var wiFiSetting = _sensor.CreateConnectionParameter(ConnectionParameterType.BluetoothSocketSettings);

            var conParamList = new List<SsiConnectionParameter>();

            var networkInterface = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(x => x.Description.Contains("Brimeto Optical Instrument"));

            if (networkInterface == null)
            {
                return null;
            }

            var props = networkInterface.GetIPProperties();

            if (props.DhcpServerAddresses.Any() == false)
            {
                return null;
            }

            ipSetting.Host = props.DhcpServerAddresses[0].ToString();

            ipSetting.Port = 5555;

            conParamList.Add(ipSetting);

            return new ConnectionSettings(SsiConnectionType.RemoteIpNetwork, conParamList);
        }

        #endregion S Series

        #region WiFi

        ///Open Wi-Fi connection (S series)
        private bool CanOpenConnectionByWiFi()
        {
            return GetConnctionSettingsByWiFi() != null;
        }

        private void OpenConnectionByWiFi()
        {
            var connectionSettings = GetConnctionSettingsByWiFi();

            if (connectionSettings == null)
            {
                throw new NotImplementedException();
            }

            _sensor.BeginConnect(connectionSettings, OnBeginConnectCompleted);
        }

        /// <summary>
        /// Only the S series has Wi-Fi settings; other types get null.
        /// </summary>
        private ConnectionSettings GetConnctionSettingsByWiFi()
        {
            ConnectionSettings ret = null;

            if (InstrumentType == InstrumentType.BrimetoSSeries)
            {
                ret = CreateWiFiConnectionSettingsForSXSeries();
            }

            return ret;
        }

        /// <summary>
        /// Discovery blocks on its result. The first discovered Wi-Fi device whose link state is
        /// Connected supplies the host address, and port 5555 is the same as for the cable link.
        /// </summary>
        private ConnectionSettings CreateWiFiConnectionSettingsForSXSeries()
        {
            var paramList = new List<SsiConnectionParameter>();
            var ipSetting = _sensor.CreateConnectionParameter(ConnectionParameterType.WifiSettings)
                as IConnectionParameterWifiSettings;

            var devices = _deviceManager.GetDeviceProvider<IWifiDevice>(LinkType.Wifi)
                .DiscoverAsync().Result
                .Where(x => x is IWifiDevice)
                .Where(x => x.ConnectionStatus.ConnectionState == CsiConnectionState.Connected)
                .FirstOrDefault();

            if (devices == null)
            {
                return null;
            }

            ipSetting.Host = devices.ConnectionStatus.IPAddress.ToString();
            ipSetting.Port = 5555;

            paramList.Add(ipSetting);

            return new ConnectionSettings(SsiConnectionType.RemoteIpWifi, paramList);
        }
        #endregion WiFi

        #region OpenConnectionEventHandler

        /// <summary>
        /// Publishes a public state change to the listeners unless the retry logic or an unchanged
        /// state suppresses it. With a retry limit above zero, each Disconnected raises the
        /// counter, and Connecting or Disconnected is dropped while the counter is at most the
        /// limit. Example with limit 1: Connecting at count 0 is dropped; the first Disconnected
        /// makes the count 1 and is dropped; the second makes it 2 and is published.
        /// </summary>
        private void NotifyConnectionState(ConnectionState connectionState)
        {
            if (_retryCountLimit > 0)
            {
                if (connectionState == ConnectionState.Disconnected || connectionState == ConnectionState.Connecting)
                {
                    if (connectionState == ConnectionState.Disconnected)
                    {
                        _retryCountNow += 1;
                    }

                    if (_retryCountNow <= _retryCountLimit)
                    {
                        Log.Write(LogLevel.Trace, 
                            $"Retry: Now={_retryCountNow}, Limit={_retryCountLimit}, Connection={connectionState}");
                        return;
                    }
                }
            }

            // Repeated states are not published again.
            if (ConnectionState == connectionState)
            {
                return;
            }

            ConnectionState = connectionState;

            Log.Write(LogLevel.Debug, $"State changed : Connection = {ConnectionState}.");

            // A copy of the list is passed on, but the lock is still held while the copy is handed
            // to ParallelForEach.
            lock (_connectionStateEvents)
            {
                (_connectionStateEvents.ToArray()).ParallelForEach(ConnectionState);
            }
        }

        #endregion OpenConnectionEventHandler
        #endregion Interface Control

        #region Units

        /// <summary>
        /// Static and shared by all controllers, keyed by controller Id; access is guarded by
        /// locking the dictionary itself.
        /// </summary>
        internal static readonly Dictionary<string, List<IUnitControl>> ManagedUnits 
            = new Dictionary<string, List<IUnitControl>>();

        /// <summary>
        /// Finds the list through the unit's ControllerId; a unit that is not in its list, or an
        /// unknown Id, is ignored.
        /// </summary>
        internal static void RemoveUnit(IUnitControl unitControl)
        {
            var id = unitControl.ControllerId;

            lock (ManagedUnits)
            {
                if (ManagedUnits.ContainsKey(id) && ManagedUnits[id].Contains(unitControl))
                {
                    ManagedUnits[id].Remove(unitControl);
                }
            }
        }
        #endregion Units

        #region Event handling

        /// <summary>
        /// Adds the listener only once. It is also called right away on a pool task with the
        /// current state, even when it was already registered.
        /// </summary>
        public void RegisterEvent(Action<ConnectionState> eventAction)
        {
            DisposedCheck();

            lock (_connectionStateEvents)
            {
                if (_connectionStateEvents.Contains(eventAction) == false)
                {
                    _connectionStateEvents.Add(eventAction);
                }
            }

            Task.Run(() => eventAction?.Invoke(ConnectionState));
        }

        /// <summary>
        /// Removing a listener that is not registered does nothing.
        /// </summary>
        public void UnregisterEvent(Action<ConnectionState> eventAction)
        {
            DisposedCheck();

            lock (_connectionStateEvents)
            {
                if (_connectionStateEvents.Contains(eventAction))
                {
                    _connectionStateEvents.Remove(eventAction);
                }
            }
        }
        #endregion Event handling
    }
}
