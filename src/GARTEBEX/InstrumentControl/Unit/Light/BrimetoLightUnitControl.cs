/*
 * Controls a sensor's track light and status lights through the two interfaces fetched in the
 * constructor, and treats a null interface as a missing feature. Setters check support, take the
 * per-controller semaphore keyed by ControllerId, skip the device write when the light already has
 * the requested state, and release the semaphore in finally. The track light state is read from
 * the device once and cached after that, and each change is pushed to the actions registered
 * through RegisterEvent. Dispose switches both lights off through private overloads that pass
 * disposing=true, then drops the interfaces and removes the unit from the instrument.
 */
using GARTEBEX.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorvaDor;
using StatusLight = TorvaDor.Interfaces.StatusLight;
using TotalStation = TorvaDor.Interfaces.TotalStation;

namespace GARTEBEX.InstrumentControl.Unit.Light
{
    public sealed class BrimetoLightUnitControl : BaseBrimetoInterfaceUnitControl, ILightUnitControl
    {
        private const string AlreadyDisposed = "'Light' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Light' unit)";
        private const string NotSupportedTrackLight = "Track light is not supported.";
        private const string NotSupportedStatusLightType = "StatusLightType.{0} is not supported.";
        private const string NotSupportedStatusLightState = "StatusLightState.{0} is not supported.";

        private TotalStation.ISsiTrackLight _ssiTrackLight;
        private StatusLight.ISsiStatusLight _ssiStatusLight;
        /// <summary>
        /// Cached track light state. It is valid only once _isFirstTrackLightState is false; after
        /// that, only SetTrackLightState changes it.
        /// </summary>
        private TrackLightState _trackLightState;

        #region Constructors/Destructor

        private BrimetoLightUnitControl()
        {
        }

        internal BrimetoLightUnitControl(ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;

            // CheckTrackLightSupported and CheckStatusLightSupported treat a null interface here
            // as the feature being absent, and Dispose sets both to null.
            _ssiTrackLight = sensor.GetInterface<TotalStation.ISsiTrackLight>();
            _ssiStatusLight = sensor.GetInterface<StatusLight.ISsiStatusLight>();
        }

        ~BrimetoLightUnitControl()
        {
            // Only the disposing branch of Dispose(bool) does work, so a finalizer run leaves the
            // lights as they are.
            TaskPool.Run(() => Dispose(false));
        }

        public void Dispose()
        {
            // Cleanup runs on TaskPool, so this returns before the lights are switched off.
            TaskPool.Run(() => Dispose(true));
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed)
                    return;

                // Set before the lights are reset, so the reset calls and the status light read pass
                // disposing=true to skip DisposedCheck, which would now refuse them.
                Disposed = true;

                // The getter's first read would be refused here; SetTrackLightState reads the light
                // itself then, and leaves a light that is off as it is.
                if (CheckTrackLightSupported())
                    SetTrackLightState(TrackLightState.Off, true);

                // GetStatusLightState returns Off when WhiteLED is unsupported. The setter, which
                // would throw for an unsupported type, is therefore reached only when the light
                // exists and is not already off.
                if (GetStatusLightState(StatusLightType.WhiteLED, true) != StatusLightState.Off)
                    SetStatusLightState(StatusLightType.WhiteLED, StatusLightState.Off, true);

                lock (_tracklightStateEvents)
                {
                    // Cleared under the same lock that NotifyTrackLightState holds, so no
                    // notification walks the list while it is being emptied.
                    _tracklightStateEvents.Clear();
                }

                _ssiTrackLight = null;
                _ssiStatusLight = null;

                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Info, "Light's unit control disposed.");
            }
        }

        #endregion Constructors/Destructor

        #region IUnitControl[Members]

        public string ControllerId { get; }
        public UnitType UnitType { get { return UnitType.Light; } }

        public bool Disposed { get; private set; }

        #endregion IUnitControl[Members]
        #region ILightUnitControl[Members]

        public TrackLightState TrackLightState
        {
            get
            {
                // The first read goes to the device through GetCurrentTrackLightState. Whatever it
                // returns is cached, including its Off fallback after a refused or failed read,
                // and the device is not asked again.
                if (_isFirstTrackLightState)
                {
                    _trackLightState = GetCurrentTrackLightState();
                    _isFirstTrackLightState = false;
                }
                return _trackLightState;
            }
        }

        public bool SetTrackLightState(TrackLightState trackLightState)
        {
            return SetTrackLightState(trackLightState, false);
        }

        /// <summary>
        /// With disposing=true, only DisposedCheck is skipped, which lets Dispose switch the light
        /// off after Disposed has been set.
        /// </summary>
        private bool SetTrackLightState(TrackLightState trackLightState, bool disposing)
        {
            // IsActive is still checked on the disposing path.
            if (IsActive == false)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }

            // Thrown before the semaphore is taken, so there is nothing to release.
            if (CheckTrackLightSupported() == false)
                throw new InvalidOperationException(NotSupportedTrackLight);

            bool result = SemaphoreExtensions.Wait(ControllerId, false);
            if (result == false)
                return false;

            try
            {
                if (disposing == false)
                {
                    if (DisposedCheck() == false)
                        return false;
                }

                Log.Write(LogLevel.Debug, $"ILightUnitControl::SetTrackLightState() state='{trackLightState}'");

                if (_isFirstTrackLightState)
                {
                    // first, gets track light's current state.
                    var currTrackLightState = _ssiTrackLight.GetTrackLightState();
                    // Mapped as in GetCurrentTrackLightState; both places must stay alike.
                    _trackLightState = (currTrackLightState == TotalStation.TrackLightState.Off) ? TrackLightState.Off : TrackLightState.On;
                    _isFirstTrackLightState = false;
                }

                // TrackLightState now returns the cache. For example, with the cache On and a
                // request for On, the method returns true with no device write and no
                // notification. With the cache Off and a request for On, it converts the value,
                // writes it, updates the cache and notifies.
                if ((TrackLightState == TrackLightState.On) && (trackLightState == TrackLightState.On))
                {
                    Log.Write(LogLevel.Debug, "Set track light successfully. (already on.)");
                    return true;
                }
                if ((TrackLightState == TrackLightState.Off) && (trackLightState == TrackLightState.Off))
                {
                    Log.Write(LogLevel.Debug, "Set track light successfully. (already off.)");
                    return true;
                }

                var semiTrackLightState = BrimetoUtility.Convert(trackLightState);
                _ssiTrackLight.SetTrackLightState(semiTrackLightState);

                _trackLightState = trackLightState;
                // Notification runs while the controller semaphore is still held.
                NotifyTrackLightState();

                Log.Write(LogLevel.Debug, "Set track light successfully.");
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to set track light.", ex);
                // Only ArgumentOutOfRangeException is rethrown; other failures are logged and end
                // in false.
                if (ex is ArgumentOutOfRangeException)
                    throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return false;
        }

        public bool HasTrackLightFeature()
        {
            if (DisposedCheck() == false)
                return false;

            return CheckTrackLightSupported();
        }

        private bool CheckTrackLightSupported()
        {
            return (_ssiTrackLight != null);
        }

        private TrackLightState GetCurrentTrackLightState()
        {
            bool result = SemaphoreExtensions.Wait(ControllerId, false);
            // Every failure path yields Off: a semaphore that can't be taken, a refused
            // DisposedCheck, a missing interface or an exception thrown by the device.
            if (result == false)
                return TrackLightState.Off;

            try
            {
                if (DisposedCheck())
                {
                    if (CheckTrackLightSupported())
                    {
                        var currTrackLightState = _ssiTrackLight.GetTrackLightState();
                        return (currTrackLightState == TotalStation.TrackLightState.Off) ? TrackLightState.Off : TrackLightState.On;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return TrackLightState.Off;
        }

        public bool SetStatusLightState(StatusLightType statusLightType, StatusLightState statusLightState)
        {
            return SetStatusLightState(statusLightType, statusLightState, false);
        }

        private bool SetStatusLightState(StatusLightType statusLightType, StatusLightState statusLightState, bool disposing)
        {
            // Both checks run before the semaphore is taken. A missing status light interface, or
            // a type with no configuration entry, throws InvalidOperationException here instead of
            // returning false.
            if (CheckSupported(statusLightType) == false)
                throw new InvalidOperationException(string.Format(NotSupportedStatusLightType, statusLightType));

            if (CheckSupported(statusLightType, statusLightState) == false)
                throw new InvalidOperationException(string.Format(NotSupportedStatusLightState, statusLightState));

            bool result = SemaphoreExtensions.Wait(ControllerId, false);
            if (result == false)
                return false;

            try
            {
                if (disposing == false)
                {
                    if (DisposedCheck() == false)
                        return false;
                }

                Log.Write(LogLevel.Debug, $"ILightUnitControl::SetStatusLightState() type='{statusLightType}', state='{statusLightState}'");

                // Current configuration of every status light; below it is used only to spot a
                // request that would change nothing.
                IEnumerable<StatusLight.IStatusLightConfiguration> statusLightConfig = _ssiStatusLight.GetStatusLightConfiguration();

                // Shows information that is supported supported-light-types. 
                try
                {
                    var lightTypes = string.Join(", ", _ssiStatusLight.ListSupportedStatusLightTypes()).Trim();
                    Log.Write(LogLevel.Trace, "Supported lights : " + lightTypes);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Error, nameof(_ssiStatusLight.ListSupportedStatusLightTypes) + "()", ex);
                }

                // Checks whether  requested status-light-state already set.
                StatusLight.IStatusLightConfiguration matchConfig = null;
                // If no entry matches the type, the state comparison is skipped and the write
                // always happens.
                matchConfig = statusLightConfig.FirstOrDefault(x => x.LightType == BrimetoUtility.Convert(statusLightType));
                if (matchConfig != null)
                {
                    // A request for On, Off, SlowFlash or FastFlash that matches the current state
                    // returns true without writing; any requested state outside these four is
                    // always written.
                    if (matchConfig.LightState == StatusLight.StatusLightState.On && statusLightState == StatusLightState.On)
                    {
                        Log.Write(LogLevel.Debug, "Set status light successfully. (already on.)");
                        return true;
                    }
                    if (matchConfig.LightState == StatusLight.StatusLightState.Off && statusLightState == StatusLightState.Off)
                    {
                        Log.Write(LogLevel.Debug, "Set status light successfully. (already off.)");
                        return true;
                    }
                    if (matchConfig.LightState == StatusLight.StatusLightState.SlowFlash && statusLightState == StatusLightState.SlowFlash)
                    {
                        Log.Write(LogLevel.Debug, "Set status light successfully. (already slow flash.)");
                        return true;
                    }
                    if (matchConfig.LightState == StatusLight.StatusLightState.FastFlash && statusLightState == StatusLightState.FastFlash)
                    {
                        Log.Write(LogLevel.Debug, "Set status light successfully. (already fast flash.)");
                        return true;
                    }
                }

                var semiStatusLightConfig = new List<StatusLight.IStatusLightConfiguration>();
                StatusLight.IStatusLightConfiguration currConfig = null;
                // A new configuration for just this light is built and sent as a one-element list,
                // so only this type's configuration is passed to the device.
                currConfig = _ssiStatusLight.CreateStatusLightConfiguration(BrimetoUtility.Convert(statusLightType));

                // Shows information that is supported supported-light-states. 
                try
                {
                    var lightStates = string.Join(", ", currConfig.ListSupportedStatusLightStates()).Trim();
                    Log.Write(LogLevel.Trace, "Supported states : " + lightStates);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Error, nameof(currConfig.ListSupportedStatusLightStates) + "()", ex);
                }

                currConfig.LightState = BrimetoUtility.Convert(statusLightState);
                semiStatusLightConfig.Add(currConfig);

                _ssiStatusLight.SetStatusLightConfiguration(semiStatusLightConfig);

                Log.Write(LogLevel.Debug, "Set status light successfully.");
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to set status light.", ex);
                // Only ArgumentOutOfRangeException is rethrown; any other failure is logged and
                // ends in false.
                if (ex is ArgumentOutOfRangeException)
                    throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return false;
        }

        public StatusLightState GetStatusLightState(StatusLightType statusLightType)
        {
            return GetStatusLightState(statusLightType, false);
        }

        private StatusLightState GetStatusLightState(StatusLightType statusLightType, bool disposing)
        {
            bool result = SemaphoreExtensions.Wait(ControllerId, false);
            if (result == false)
                return StatusLightState.Off;

            try
            {
                // The disposing path skips DisposedCheck, so Dispose can read the white LED after
                // Disposed has been set.
                if (disposing || DisposedCheck())
                {
                    if (CheckSupported(statusLightType))
                    {
                        IEnumerable<StatusLight.IStatusLightConfiguration> statusLightConfig = _ssiStatusLight.GetStatusLightConfiguration();
                        StatusLight.IStatusLightConfiguration matchConfig = statusLightConfig.FirstOrDefault(x => x.LightType == BrimetoUtility.Convert(statusLightType));
                        if (matchConfig != null)
                            return BrimetoUtility.Revert(matchConfig.LightState);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            // Every failure yields Off, so a caller can't tell a failed read from a light that
            // really is off.
            return StatusLightState.Off;
        }

        public bool HasStatusLightFeature()
        {
            if (DisposedCheck() == false)
                return false;

            return CheckStatusLightSupported();
        }

        public bool CheckStatusLightSupported()
        {
            // This public check does no disposed or active test; it turns false once Dispose has
            // set the interface to null.
            return (_ssiStatusLight != null);
        }

        public bool IsSupported(StatusLightType statusLightType)
        {
            if (DisposedCheck() == false)
                return false;
            // HasStatusLightFeature repeats DisposedCheck, which has already passed above, and
            // then checks the interface.
            if (HasStatusLightFeature() == false)
                return false;

            return CheckSupported(statusLightType);
        }

        public bool IsSupported(StatusLightType statusLightType, StatusLightState statusLightState)
        {
            if (DisposedCheck() == false)
                return false;

            return (CheckSupported(statusLightType) && CheckSupported(statusLightType, statusLightState));
        }

        private bool CheckSupported(StatusLightType statusLightType)
        {
            if (CheckStatusLightSupported() == false)
                return false;

            IEnumerable<StatusLight.IStatusLightConfiguration> statusLightConfig = _ssiStatusLight.GetStatusLightConfiguration();
            // Each call reads the whole configuration from the device and matches on the converted
            // type.
            return (statusLightConfig.Any(x => x.LightType == BrimetoUtility.Convert(statusLightType)));
        }

        /// <summary>
        /// A type with no configuration, or no status light interface, counts as not supporting any
        /// state.
        /// </summary>
        private bool CheckSupported(StatusLightType statusLightType, StatusLightState statusLightState)
        {
            if (CheckStatusLightSupported() == false)
                return false;

            IEnumerable<StatusLight.IStatusLightConfiguration> statusLightConfig = _ssiStatusLight.GetStatusLightConfiguration();
            StatusLight.IStatusLightConfiguration matchConfig = statusLightConfig.FirstOrDefault(x => x.LightType == BrimetoUtility.Convert(statusLightType));
            if (matchConfig == null)
                return false;

            return matchConfig.IsSupported(BrimetoUtility.Convert(statusLightState));
        }

        public IEnumerable<StatusLightType> ListSupportedStatusLightTypes()
        {
            if (DisposedCheck() == false)
                return new List<StatusLightType>();

            // The Where is deferred, so each enumeration reads the device configuration again,
            // once per enum value, through CheckSupported.
            return Enum.GetValues(typeof(StatusLightType)).Cast<StatusLightType>().Where(x => CheckSupported(x));
        }

        public IEnumerable<StatusLightState> ListSupportedStatusLightStates(StatusLightType statusLightType)
        {
            if (DisposedCheck() == false)
                return new List<StatusLightState>();

            // Also deferred: each enumeration reads the device configuration once per
            // StatusLightState value, and a type with no entry yields an empty sequence.
            return Enum.GetValues(typeof(StatusLightState)).Cast<StatusLightState>().Where(x => CheckSupported(statusLightType, x));
        }

        #endregion ILightUnitControl[Members]
        #region [Members]

        /// <summary>
        /// Stays true until the getter or SetTrackLightState first reads the device; either of them
        /// clears it.
        /// </summary>
        private bool _isFirstTrackLightState = true;

        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Error, AlreadyDisposed);
                return false;
            }
            if (IsActive == false)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }
            return true;
        }

        private void NotifyTrackLightState()
        {
            Log.Write(LogLevel.Debug, $"State changed : TrackLight = {TrackLightState}.");
            lock (_tracklightStateEvents)
            {
                // Hands the cached state to the registered actions under the list lock, so
                // RegisterEvent, UnregisterEvent and Dispose wait until it is done.
                _tracklightStateEvents.ParallelForEach(TrackLightState);
            }
        }

        private readonly List<Action<TrackLightState>> _tracklightStateEvents = new List<Action<TrackLightState>>();
        public void RegisterEvent(Action<TrackLightState> eventAction, bool doInitNotify = true)
        {
            if (Disposed)
                return;

            lock (_tracklightStateEvents)
            {
                // A delegate that is already present is not added again and gets no initial
                // notification. For example, registering the same action twice with doInitNotify
                // true notifies it only once.
                if (_tracklightStateEvents.Contains(eventAction) == false)
                    _tracklightStateEvents.Add(eventAction);
                else
                    doInitNotify = false;
            }

            if (doInitNotify)
            {
#pragma warning disable 4014
                // Runs outside the list lock; reading TrackLightState here may be the first device
                // read.
                Task.Run(() => { eventAction?.Invoke(TrackLightState); }); //To prevent deadlock
#pragma warning restore 4014
            }
        }
        public void UnregisterEvent(Action<TrackLightState> eventAction)
        {
            // After Dispose, both RegisterEvent and UnregisterEvent do nothing; Dispose has
            // already emptied the list.
            if (Disposed)
                return;

            lock (_tracklightStateEvents)
            {
                if (_tracklightStateEvents.Contains(eventAction))
                    _tracklightStateEvents.Remove(eventAction);
            }
        }

        #endregion [Members]
    }
}
