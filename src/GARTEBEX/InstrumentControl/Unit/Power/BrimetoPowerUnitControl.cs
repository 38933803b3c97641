/*
 * Bridges a sensor's ISsiPower interface to subscribers: it tracks a streaming state, turns the
 * sensor's power-source change events into PowerSource values, and pushes them to registered
 * callbacks. StartStreaming subscribes to CurrentPowerSourceChanged and moves the state through
 * Starting to Streaming; StopStreaming unsubscribes and moves it through Stopping to NotStreaming.
 * Sensor access in the start, stop and query paths is bracketed by ControllerId.Wait and
 * ControllerId.Release, and each returns false or null when Wait fails. Incoming values pass
 * through NotifyPowerSource, which drops repeats against _lastPowerSource; stopping clears that
 * field so the next start delivers a first value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARTEBEX.Core;
using TorvaDor.Interfaces.Power;


namespace GARTEBEX.InstrumentControl.Unit.Power
{
    public sealed class BrimetoPowerUnitControl : BaseBrimetoInterfaceUnitControl, IPowerUnitControl
    {
        private const string AlreadyDisposed = "'Power' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Power' unit)";

        public string ControllerId { get; }

        public UnitType UnitType => UnitType.Power;

        /// <summary>
        /// Set from the sensor in the constructor and nulled on dispose; every caller except
        /// StopStreaming(true) first passes DisposedCheck before touching it.
        /// </summary>
        private ISsiPower _ssiPower;

        public StreamingState StreamingState { get; private set; }

        /// <summary>
        /// Not cached: each read queries the sensor through GetCurrentPowerSource, so it can block
        /// on ControllerId and returns null when no source is known.
        /// </summary>
        public PowerSource PowerSource => GetCurrentPowerSource();

        public bool Disposed { get; private set; }

        private readonly List<Action<PowerSource>> _powerSourceEvents = new List<Action<PowerSource>>();
        private readonly List<Action<StreamingState>> _streamingStateEvents = new List<Action<StreamingState>>();
        /// <summary>
        /// Last value handled by NotifyPowerSource, used to drop repeats; StopStreaming resets it
        /// to null once it has passed ControllerId.Wait.
        /// </summary>
        private PowerSource _lastPowerSource = null;

        private BrimetoPowerUnitControl()
        {
        }

        internal BrimetoPowerUnitControl(TorvaDor.ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;
            _ssiPower = sensor.GetInterface<ISsiPower>();
        }

        /// <summary>
        /// The finalizer passes false, and Dispose(bool) does no work for false, so only an
        /// explicit Dispose call detaches callbacks and the sensor.
        /// </summary>
        ~BrimetoPowerUnitControl() => TaskPool.Run(() => Dispose(false));

        public void Dispose() => TaskPool.Run(() => Dispose(true));

        /// <summary>
        /// Disposed is set before anything else so repeated Dispose calls return at once; this is
        /// also why the stop below uses StopStreaming(true), which skips the DisposedCheck that
        /// would otherwise reject the already-disposed unit.
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed) return;
                Disposed = true;

                // Wait until streaming is stopped.
                if (StreamingState == StreamingState.Streaming || StreamingState == StreamingState.Starting)
                {
                    // ReSharper disable once MethodSupportsCancellation
                    await new Func<bool>(() => StreamingState != StreamingState.Streaming).WaitInTimeout();
                    StopStreaming(true);
                }

                // Wait until something is changed.
                await new Func<bool>(() => StreamingState != StreamingState.NotStreaming).WaitInTimeout();

                // Callback lists are cleared under the same locks the notifiers and registration
                // use, then the sensor reference is dropped and the unit is removed from
                // BrimetoInstrumentControl.
                lock (_powerSourceEvents)
                    _powerSourceEvents.Clear();
                lock (_streamingStateEvents)
                    _streamingStateEvents.Clear();
                _ssiPower = null;

                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Debug, "Power's unit control disposed.");
            }
        }

        /// <summary>
        /// Shared guard for public operations: returns false with a warning when this unit is
        /// disposed or the inherited IsActive reports the instrument inactive.
        /// </summary>
        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Warning, AlreadyDisposed);
                return false;
            }

            if (!IsActive)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }

            return true;
        }

        public bool StartStreaming()
        {
            // If Wait fails the method returns false without entering try, so the finally below
            // and its Release do not run.
            if (!ControllerId.Wait()) return false;

            try
            {
                if (!DisposedCheck()) return false;
                Log.Write(LogLevel.Trace, $"{nameof(IPowerUnitControl)}::{nameof(StartStreaming)}()");

                if (StreamingState == StreamingState.Streaming)
                {
                    Log.Write(LogLevel.Trace, "Start power streaming successfully. (already started.)");
                    return true;
                }

                // Starting is announced before subscribing, so state callbacks see Starting then
                // Streaming in order; NotifyStreamingState skips a call whose state already
                // matches.
                NotifyStreamingState(StreamingState.Starting);

                // Start streaming.
                _ssiPower.CurrentPowerSourceChanged -= OnCurrentPowerSourceChanged;
                // The removal just above keeps exactly one subscription of this handler, even if
                // an earlier start left one attached.
                _ssiPower.CurrentPowerSourceChanged += OnCurrentPowerSourceChanged;

                NotifyStreamingState(StreamingState.Streaming);

                Log.Write(LogLevel.Trace, "Start power streaming successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to start power streaming.", e);
            }
            finally
            {
                // After a successful start, the current source is polled every millisecond until
                // one is available or streaming ends, then pushed once so subscribers get a value
                // without waiting for a change event.
                if (StreamingState == StreamingState.Streaming)
                {
                    // This branch also runs when the early already-streaming return is taken, so a
                    // repeated start pushes a current value too, still subject to the duplicate
                    // check in NotifyPowerSource.
                    Task.Run(async () =>
                    {
                        PowerSource powerSource = null;
                        while (StreamingState == StreamingState.Streaming && !Disposed && IsActive &&
                               (powerSource = GetCurrentPowerSource()) == null)
                            await Task.Delay(1);
                        
                        if (powerSource != null)
                            NotifyPowerSource(powerSource);
                    });
                }

                // The polling task is only scheduled before this Release; its
                // GetCurrentPowerSource calls take ControllerId.Wait on their own.
                ControllerId.Release();
            }

            return false;
        }

        /// <summary>
        /// Runs the synchronous start on a thread-pool thread and returns the same bool.
        /// </summary>
        public async Task<bool> StartStreamingAsync() => await Task.Run(() => StartStreaming());

        public bool StopStreaming() => StopStreaming(false);

        /// <summary>
        /// disposing is true only from Dispose, where Disposed is already set; skipping
        /// DisposedCheck there still lets the handler be removed and the state reach NotStreaming.
        /// </summary>
        private bool StopStreaming(bool disposing)
        {
            if (!ControllerId.Wait()) return false;

            try
            {
                if (!disposing && !DisposedCheck()) return false;
                Log.Write(LogLevel.Trace, $"{nameof(IPowerUnitControl)}::{nameof(StopStreaming)}()");

                if (StreamingState == StreamingState.NotStreaming)
                {
                    Log.Write(LogLevel.Trace, "Stop power streaming successfully. (already stopped.)");
                    return true;
                }

                // Stopping is announced before the handler is removed and NotStreaming after,
                // mirroring the start order.
                NotifyStreamingState(StreamingState.Stopping);

                // Stop streaming.
                _ssiPower.CurrentPowerSourceChanged -= OnCurrentPowerSourceChanged;

                NotifyStreamingState(StreamingState.NotStreaming);

                Log.Write(LogLevel.Trace, "Stop power streaming successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop power streaming.", e);
            }
            finally
            {
                // Cleared on both success and failure once Wait has succeeded, so after a restart
                // the first power value is delivered even if it equals the last one seen before
                // stopping.
                _lastPowerSource = null;
                ControllerId.Release();
            }

            return false;
        }

        public async Task<bool> StopStreamingAsync() => await Task.Run(() => StopStreaming());

        /// <summary>
        /// External power wins over the battery: the first external source whose State is not None
        /// yields level 100 with IsExternal true; otherwise the first battery whose State is not
        /// None yields its Level. Returns null when neither qualifies, when Wait or DisposedCheck
        /// fails, or when the sensor throws, since the empty catch swallows every exception.
        /// </summary>
        private PowerSource GetCurrentPowerSource()
        {
            if (!ControllerId.Wait()) return null;

            try
            {
                if (DisposedCheck())
                {
                    var externalPower = _ssiPower.GetPowerSources<IExternalPower>().FirstOrDefault();
                    if (externalPower != null && externalPower.State != ExternalPowerState.None)
                        return new PowerSource(100, true);

                    var internalPower = _ssiPower.GetPowerSources<IInternalBattery>().FirstOrDefault();
                    if (internalPower != null && internalPower.State != BatteryState.None)
                        return new PowerSource(internalPower.Level, false);
                }
            }
            catch { { } }
            finally
            {
                ControllerId.Release();
            }

            return null;
        }

        /// <summary>
        /// Runs on the sensor's change event; a source whose State is None is ignored, and any type
        /// other than battery or external power is logged and dropped. External power is reported
        /// with the default level 100, a battery with its own Level.
        /// </summary>
        private void OnCurrentPowerSourceChanged(object sender, PowerSourceEventArgs e)
        {
            int level = 100;
            bool isExternal = false;

            var powerSource = e.PowerSource;
            if (powerSource is IInternalBattery internalBattery)
            {
                if (internalBattery.State == BatteryState.None)
                    return;

                level = internalBattery.Level;
            }
            else if (powerSource is IExternalPower externalPower)
            {
                if (externalPower.State == ExternalPowerState.None)
                    return;

                isExternal = true;
            }
            else
            {
                Log.Write(LogLevel.Warning, "Unknown power.");
                return;
            }

            NotifyPowerSource(new PowerSource(level, isExternal));
        }

        /// <summary>
        /// Equal states are dropped, so callbacks only see transitions; the new state is stored
        /// before the callbacks run, and registration or removal blocks on the list lock while
        /// ParallelForEach goes over it.
        /// </summary>
        private void NotifyStreamingState(StreamingState streamingState)
        {
            if (this.StreamingState == streamingState) return;

            Log.Write(LogLevel.Trace, $"State changed : PowerStreaming = {streamingState}.");
            this.StreamingState = streamingState;

            lock (_streamingStateEvents)
                _streamingStateEvents.ParallelForEach(this.StreamingState);
        }

        private void NotifyPowerSource(PowerSource powerSource)
        {
            try
            {
                // Two external values count as equal whatever their level, two internal values
                // only when their levels match. For example, after internal 40 a new internal 40
                // is dropped, while internal 41 or any external value is delivered.
                if (_lastPowerSource != null)
                {
                    if ((_lastPowerSource.IsExternal && powerSource.IsExternal) ||
                        (!_lastPowerSource.IsExternal && !powerSource.IsExternal && _lastPowerSource.Level == powerSource.Level))
                        return;
                }

                // Internal levels are traced only on multiples of 5, so 45 is logged and 47 is
                // not; delivery to callbacks does not depend on this.
                if (powerSource.IsExternal)
                    Log.Write(LogLevel.Trace, "Power changed : External");
                else if (!powerSource.IsExternal && powerSource.Level % 5 == 0)
                    Log.Write(LogLevel.Trace, $"Power changed : Internal ({powerSource.Level,3} %)");
                
                lock (_powerSourceEvents)
                    _powerSourceEvents.ParallelForEach(powerSource);
            }
            finally
            {
                // Stored even when the value was dropped as a repeat or a callback threw, so the
                // next comparison uses the newest value.
                _lastPowerSource = powerSource;
            }
        }

        /// <summary>
        /// Ignored after dispose and for a callback already registered. A new callback also gets
        /// one immediate value from GetCurrentPowerSource on a separate task; it may be null when
        /// no source is known and is not filtered by _lastPowerSource.
        /// </summary>
        public void RegisterEvent(Action<PowerSource> eventAction)
        {
            if (Disposed)
                return;

            lock (_powerSourceEvents)
            {
                if (!_powerSourceEvents.Contains(eventAction))
                {
                    _powerSourceEvents.Add(eventAction);

                    // Initial.
                    Task.Run(() => eventAction?.Invoke(GetCurrentPowerSource()));
                }
            }
        }

        /// <summary>
        /// Does nothing after dispose, when Dispose has already cleared the list, or for a callback
        /// that was never registered.
        /// </summary>
        public void UnregisterEvent(Action<PowerSource> eventAction)
        {
            if (Disposed)
                return;

            lock (_powerSourceEvents)
            {
                if (_powerSourceEvents.Contains(eventAction))
                    _powerSourceEvents.Remove(eventAction);
            }
        }

        /// <summary>
        /// A duplicate registration turns off the initial notify. The initial value is read when
        /// the queued task runs, outside the lock, so it is the state at that moment rather than at
        /// registration.
        /// </summary>
        public void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true)
        {
            if (Disposed)
                return;

            lock (_streamingStateEvents)
            {
                if (!_streamingStateEvents.Contains(eventAction))
                    _streamingStateEvents.Add(eventAction);
                else doInitNotify = false;
            }

            // Initial.
            if (doInitNotify)
                Task.Run(() => eventAction?.Invoke(StreamingState));
        }

        public void UnregisterEvent(Action<StreamingState> eventAction)
        {
            if (Disposed)
                return;

            lock (_streamingStateEvents)
            {
                if (_streamingStateEvents.Contains(eventAction))
                    _streamingStateEvents.Remove(eventAction);
            }
        }
    }
}
