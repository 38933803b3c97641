/*
 * Runs one instrument's measurement unit through the TorvaDor sensor interfaces. It offers a
 * one-off distance shot, a fine mode that re-issues a measure after each completion, and a coarse
 * mode fed by the tracking interface's observation stream. Start and stop calls take string-keyed
 * locks (the controller id, a per-instance key and a type-wide key), and asynchronous completion
 * callbacks or the NotMeasuring notification release them later, which pairs each request with its
 * outcome across threads. Device callbacks and tracking events flow into NotifyMeasurementState,
 * which keeps MeasurementMode and MeasurementState and passes each change to registered listeners.
 * They also flow into NotifyObservations, which turns raw angle and distance observations into
 * IMeasurements. With a requested count, a run stops itself after that many readings that carry a
 * slope distance.
 */
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.InstrumentControl.Unit.Tilt;
using GARTEBEX.InstrumentControl.Unit.Vision;
using GARTEBEX.Model.Raw;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;
using ISsiMeasurement = TorvaDor.Interfaces.TotalStation.Observations.ISsiMeasurement;

namespace GARTEBEX.InstrumentControl.Unit.Measurement
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    /// <summary>
    /// Implements IMeasurementUnitControl on the shared unit base. The internal constructor creates
    /// instances and connects them to the sensor's event sources.
    /// </summary>
    public sealed class BrimetoMeasurementUnitControl : BaseBrimetoInterfaceUnitControl, IMeasurementUnitControl
    {
        /// <summary>
        /// Fixed texts used as log entries or exception messages by the checks below.
        /// </summary>
        private const string AlreadyDisposed = "'Measurement' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Measurement' unit)";
        private const string InvalidMeasurementMode = "Invalid measurement mode was specified.";
        private const string NotSupportedFineMeasurement = "Fine measurement is not supported.";
        private const string NotSupportedCoarseMeasurement = "Coarse measurement is not supported.";
        /// <summary>
        /// One key shared by every instance of this class, so fine start, stop and loop steps on
        /// all instruments take the same lock. A fresh GUID keeps it apart from other string lock
        /// keys.
        /// </summary>
        private static readonly string InternalLock = Misc.CreateGuid();
        /// <summary>
        /// Model and serial are passed only to the angle-offset lookup in NotifyObservations.
        /// </summary>
        private readonly string _model = string.Empty;
        private readonly string _serial = string.Empty;
        /// <summary>
        /// Per-instance key held while a coarse tracking start or stop is in flight. The tracking
        /// completion callbacks release it in their finally blocks.
        /// </summary>
        private readonly string _internalLock = Misc.CreateGuid();
        /// <summary>
        /// Measurement listeners; the list is locked while it is changed or walked, and
        /// RegisterEvent rejects duplicates.
        /// </summary>
        private readonly List<Action<IMeasurements>> _measurementEvents = new List<Action<IMeasurements>>();
        private readonly List<Action<MeasurementState>> _measurementStateEvents = new List<Action<MeasurementState>>();
        /// <summary>
        /// True while Shot runs. Tracking observations then go to shot capture, and
        /// OnTrackingStateChanged ignores tracking state changes, so a shot's temporary tracking
        /// never moves MeasurementState.
        /// </summary>
        private bool _isShooting;
        /// <summary>
        /// First container with a distance observation seen during a shot; Shot clears it before it
        /// starts waiting.
        /// </summary>
        private IObservationContainer _shotObservation;
        /// <summary>
        /// Null when the sensor lacks the interface; CheckSupported then reports the matching mode
        /// as unsupported.
        /// </summary>
        private ISsiMeasurement _ssiMeasurement;
        private ISsiTracking _ssiTracking;
        /// <summary>
        /// Set by StopFineMeasurement. The fine loop callback reads it to end the run instead of
        /// issuing the next measure, and clears it once it has acted on it.
        /// </summary>
        private bool _measurementCanceled;
        /// <summary>
        /// Set when the requested count is reached. While it is set, the public StopMeasurement
        /// returns true at once, because the auto-stop is already under way.
        /// </summary>
        private bool _autoCancelCalling;
        /// <summary>
        /// Fires once, 32 s after arming, and cancels the first fine measure if the state is still
        /// Starting.
        /// </summary>
        private Timer _startFineMeasureTimer;
        /// <summary>
        /// Armed after each re-issued fine measure. While it exists, StopFineMeasurement knows a
        /// measure is outstanding and cancels it.
        /// </summary>
        private Timer _fineMeasureCancelTimer;
        /// <summary>
        /// Zero means no limit. Otherwise it is the number of readings with a slope distance after
        /// which the run stops.
        /// </summary>
        private int _requestedMeasureCount;
        private int _currentMeasurementCount;
        /// <summary>
        /// Last accepted raw angles, used to fill a NaN horizontal or vertical component; reset to
        /// null at each start.
        /// </summary>
        private Angles _lastAngles;
        /// <summary>
        /// Thinning counter for the coarse stream. _epocCount starts equal to _maxEpoc, so the
        /// first observation after a start is published at once.
        /// </summary>
        private int _maxEpoc;
        private int _epocCount;
        /// <summary>
        /// Last set of invalid reasons seen; a log line is written only when this set changes.
        /// </summary>
        private InvalidMeasureFlags _invalidMeasureFlags;

        #region Constructor Method

        private BrimetoMeasurementUnitControl()
        {
        }

        /// <summary>
        /// Bits combine, so one flags value holds every reason reported by a single invalid
        /// reading.
        /// </summary>
        [Flags]
        private enum InvalidMeasureFlags
        {
            None = 0,
            TiltOutOfRange = 1,
            WrongTargetDistance = 2,
            StdDevNotReached = 4,
            TargetLostOnMeasurement = 8
        }

        /// <summary>
        /// Fetches each interface from the sensor and subscribes to its events. An absent interface
        /// stays null and disables the matching mode.
        /// </summary>
        internal BrimetoMeasurementUnitControl(ISensor sensor, string controllerId, string model, string serial)
        {
            this.ControllerId = controllerId;

            this._model = model;
            this._serial = serial;

            this._ssiMeasurement = sensor.GetInterface<TorvaDor.Interfaces.TotalStation.Observations.ISsiMeasurement>();
            if (this._ssiMeasurement != null)
            {
                // Detaching before attaching keeps a single subscription even if this handler was
                // already attached.
                this._ssiMeasurement.MeasurementStateChanged -= this.OnMeasurementStateChanged;
                this._ssiMeasurement.MeasurementStateChanged += this.OnMeasurementStateChanged;
            }

            this._ssiTracking = sensor.GetInterface<TorvaDor.Interfaces.TotalStation.Observations.ISsiTracking>();
            if (this._ssiTracking != null)
            {
                this._ssiTracking.TrackingStateChanged -= this.OnTrackingStateChanged;
                this._ssiTracking.NewTrackingObservations -= this.OnNewTrackingObservations;
                this._ssiTracking.TrackingStateChanged += this.OnTrackingStateChanged;
                this._ssiTracking.NewTrackingObservations += this.OnNewTrackingObservations;
            }
        }

        /// <summary>
        /// Hands the false path to the pool. That path runs none of the cleanup steps, which all
        /// sit inside the disposing branch.
        /// </summary>
        ~BrimetoMeasurementUnitControl()
        {
            TaskPool.Run(() => this.Dispose(false));
        }

        #endregion Constructor Method

        #region IDisposable interface implement

        /// <summary>
        /// Returns before cleanup finishes; the actual disposal runs on a pool thread, and callers
        /// cannot await it.
        /// </summary>
        public void Dispose()
        {
            TaskPool.Run(() => this.Dispose(true));
        }

        /// <summary>
        /// Waits for tracking and measurement to settle, clears listeners, detaches device
        /// handlers, and removes the unit from the instrument registry, in that order.
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Disposed)
                {
                    return;
                }

                // Setting the flag first makes any second Dispose return at once and makes
                // DisposedCheck fail for calls that arrive during cleanup.
                this.Disposed = true;

                // Waiting for StopTracking().
                if (this._ssiTracking != null && this.IsActive)
                {
                    // Waits while tracking is not yet Stop, up to the state-change timeout.
                    await TaskExtensions.WaitInTimeout(() => this._ssiTracking.TrackingState != TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Stop, BrimetoDriver.StateChangeTimeout);
                }

                // A run in progress is first allowed to leave Measuring. It is then stopped with
                // disposing set, which skips the auto-cancel shortcut and the DisposedCheck that
                // would now fail.
                if (this.MeasurementState == MeasurementState.Measuring || this.MeasurementState == MeasurementState.Starting)
                {
                    // Waiting for Measure and StopMeasure.
                    await TaskExtensions.WaitInTimeout(() => this.MeasurementState != MeasurementState.Measuring, BrimetoDriver.StateChangeTimeout);
                    this.StopMeasurement(true);
                }

                // Waits, up to the timeout, for NotMeasuring, so listeners can still receive the
                // final state before their lists are cleared.
                await TaskExtensions.WaitInTimeout(() => this.MeasurementState != MeasurementState.NotMeasuring, BrimetoDriver.StateChangeTimeout);

                lock (this._measurementEvents)
                {
                    this._measurementEvents.Clear();
                }

                lock (this._measurementStateEvents)
                {
                    this._measurementStateEvents.Clear();
                }

                // Handlers are detached before the references are dropped, so late device events
                // no longer reach this instance.
                if (this._ssiMeasurement != null)
                {
                    this._ssiMeasurement.MeasurementStateChanged -= this.OnMeasurementStateChanged;
                }
                this._ssiMeasurement = null;

                if (this._ssiTracking != null)
                {
                    this._ssiTracking.TrackingStateChanged -= this.OnTrackingStateChanged;
                    this._ssiTracking.NewTrackingObservations -= this.OnNewTrackingObservations;
                }
                this._ssiTracking = null;

                // After removal, ManagedUnits lookups by other units no longer return this
                // instance.
                BrimetoInstrumentControl.RemoveUnit(this);

                Log.Write(LogLevel.Trace, "Measurement's unit control disposed.");
            }
        }

        #endregion IDisposable interface implement

        #region IBrimetoUnitControl interface implement

        /// <summary>
        /// Logs and returns false when the unit is disposed or the instrument is not active;
        /// otherwise returns true.
        /// </summary>
        private bool DisposedCheck()
        {
            if (this.Disposed)
            {
                Log.Write(LogLevel.Error, AlreadyDisposed);
                return false;
            }

            if (!this.IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }

            return true;
        }

        public string ControllerId { get; }

        public Unit.UnitType UnitType { get { return Unit.UnitType.Measurement; } }

        /// <summary>
        /// Set only inside NotifyMeasurementState: Coarse or Fine on Starting, NotStarted on
        /// NotMeasuring.
        /// </summary>
        public MeasurementMode MeasurementMode { get; private set; } = MeasurementMode.NotStarted;
        public MeasurementState MeasurementState { get; private set; } = MeasurementState.NotMeasuring;

        public bool Disposed { get; private set; } = false;

        #endregion IBrimetoUnitControl interface implement

        #region IMeasurementUnitControl

        #region Method

        /// <summary>
        /// Uses the controller id as the lock key, the same key that measurement runs hold.
        /// </summary>
        public Distance Shot(int timeoutMilliseconds = 0)
        {
            return this.Shot(this.ControllerId, null, timeoutMilliseconds);
        }

        /// <summary>
        /// Returns one slope distance, or NaN when tracking is unsupported, the key cannot be
        /// taken, the unit is disposed or inactive, tracking fails to start, no distance arrives in
        /// time, or an exception is thrown. preStopAction receives the result, NaN included, before
        /// Shot stops any tracking it started.
        /// </summary>
        internal Distance Shot(string mutexKey, Action<Distance> preStopAction = null, int timeoutMilliseconds = 0)
        {
            if (!this.CheckSupported(MeasurementMode.Coarse))
            {
                return Distance.NaN;
            }

            // First take of the caller's key. The WaitInTimeout callbacks below release it.
            if (!mutexKey.Wait())
            {
                return Distance.NaN;
            }

            try
            {
                if (!this.DisposedCheck())
                {
                    return Distance.NaN;
                }

                Log.Write(LogLevel.Trace, "IMeasurementUnitControl::Shot()");

                // Set before tracking starts, so the Starting and Ready tracking notifications
                // leave MeasurementState alone and the first container with a distance is
                // captured.
                this._isShooting = true;
                this._shotObservation = null;

                bool success = false;

                // A running measurement already feeds observations. success marks that case, so
                // the tracking is reused and left running afterwards.
                if (this.MeasurementState == MeasurementState.Measuring)
                {
                    success = true;
                }
                else
                {
                    // Throwaway key used as a one-shot signal: taken once, released by the
                    // completion callback, taken again to block until then, then removed.
                    string mutexId = Misc.CreateGuid();
                    SimpleMutex.Wait(mutexId);

                    // Starts the highest supported tracking mode by enum order.
                    TrackingMode tm = this._ssiTracking.ListSupportedTrackingModes().Max();

                    this._ssiTracking.BeginStartTracking(tm, ar =>
                    {
                        try
                        {
                            this._ssiTracking.EndStartTracking(ar);
                        }
                        catch (Exception e)
                        {
                            Log.Write(LogLevel.Error, "Failed to start coarse measurement in 'Shot' procedure.", e);
                        }
                        finally
                        {
                            SimpleMutex.Release(mutexId, 0);
                        }
                    });
                    SimpleMutex.Wait(mutexId);
                    SimpleMutex.Remove(mutexId);

                    // Tracking that ended up stopping or stopped gives NaN; the finally block
                    // still releases the key and clears the shot flag.
                    if (this._ssiTracking.TrackingState == TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Stopping || this._ssiTracking.TrackingState == TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Stop)
                    {
                        return Distance.NaN;
                    }
                }

                // The first taking of the caller's mutex is released on timeout or when an
                // observation arrives. The Wait below then proceeds. Without a timeout the lock's
                // own wait limit stands for it.
                TaskExtensions.WaitInTimeout(() => this._shotObservation == null, timeoutMilliseconds > 0 ? timeoutMilliseconds : BrimetoDriver.ConnectionChangeTimeout, () => mutexKey.Release(), () => mutexKey.Release());

                // Second take of the caller's key; it returns once a WaitInTimeout callback has
                // released the first take.
                mutexKey.Wait();

                Distance dist = Distance.NaN;
                if (this._shotObservation != null)
                {
                    // The captured container is known to carry a distance observation, because
                    // NotifyObservations only stores such containers.
                    dist = (Distance)this._shotObservation.GetObservation<IDistanceObservation>().SlopeDistance;
                }

                preStopAction?.Invoke(dist);

                // Tracking is stopped only if this shot started it, or if the unit was disposed
                // meanwhile, and only when tracking reports Ready.
                if (!success || this.Disposed)
                {
                    if (this._ssiTracking.TrackingState == TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Ready)
                    {
                        string mutexId = Misc.CreateGuid();
                        SimpleMutex.Wait(mutexId);

                        this._ssiTracking.BeginStopTracking(ar =>
                        {
                            try
                            {
                                this._ssiTracking.EndStopTracking(ar);
                            }
                            catch (Exception e)
                            {
                                Log.Write(LogLevel.Error, "Failed to stop coarse measurement in 'Shot' procedure.", e);
                            }
                            finally
                            {
                                SimpleMutex.Release(mutexId, 0);
                            }
                        });
                        SimpleMutex.Wait(mutexId);
                        SimpleMutex.Remove(mutexId);
                    }
                }

                if (!Distance.IsNaN(dist))
                {
                    // Shares the latest distance with the vision unit, keyed by controller.
                    BrimetoVisionUnitControl.LatestDistanceMap[this.ControllerId] = dist;
                }

                return dist;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to shot.", e);
            }
            finally
            {
                // Runs on every exit, so the key is released and observations return to normal
                // routing even after an exception.
                mutexKey.Release();

                this._isShooting = false;
            }

            return Distance.NaN;
        }

        /// <summary>
        /// Runs the blocking Shot on a pool thread.
        /// </summary>
        public async Task<Distance> ShotAsync(int timeoutMilliseconds = 0)
        {
            return await Task.Run(() => this.Shot(timeoutMilliseconds));
        }

        /// <summary>
        /// Checks run in order: active instrument, supported mode, valid mode, stop of any current
        /// run, controller key, disposal, tilt. Unsupported or NotStarted modes throw rather than
        /// return false. A measureCount of 0 means no limit; a positive count stops the run after
        /// that many readings carrying a slope distance.
        /// </summary>
        public bool StartMeasurement(MeasurementMode measurementMode, int measureCount = 0)
        {
            if (!this.IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }

            if (measurementMode == MeasurementMode.Coarse && !this.CheckSupported(MeasurementMode.Coarse))
            {
                throw new InvalidOperationException(NotSupportedCoarseMeasurement);
            }

            if (measurementMode == MeasurementMode.Fine && !this.CheckSupported(MeasurementMode.Fine))
            {
                throw new InvalidOperationException(NotSupportedFineMeasurement);
            }

            if (measurementMode == MeasurementMode.NotStarted)
            {
                throw new InvalidOperationException(InvalidMeasurementMode);
            }

            // A run already measuring is stopped first; if that stop fails, the new start is
            // refused.
            if (this.MeasurementState == MeasurementState.Measuring && !this.StopMeasurement())
            {
                Log.Write(LogLevel.Error, "Failed to start measurement. (can not stop current measurement)");

                return false;
            }

            if (!this.ControllerId.Wait())
            {
                return false;
            }

            bool success = false;

            try
            {
                if (!this.DisposedCheck())
                {
                    return false;
                }

                Log.Write(LogLevel.Trace, $"IMeasurementUnitControl::StartMeasurement() mode='{measurementMode}', count='{measureCount}'");

                // Per-run counters, invalid flags and the angle memory are reset so values from
                // the previous run cannot carry over.
                this._requestedMeasureCount = measureCount;
                this._currentMeasurementCount = 0;

                this._invalidMeasureFlags = InvalidMeasureFlags.None;
                this._lastAngles = null;

                // Blocks the start only when the tilt unit exists, has a compensator, the
                // compensator is enabled and tilt is not Ok. Without a tilt unit the start
                // proceeds.
                if (InstrumentManagement.ManagedControllers.Find(x => x.Id == this.ControllerId).GetUnitControl(UnitType.Tilt, out BrimetoTiltUnitControl tiltUnitControl) &&
                    tiltUnitControl.HasCompensatorFeature() &&
                    tiltUnitControl.CompensatorState == CompensatorState.Enabled &&
                    tiltUnitControl.TiltState != TiltState.Ok)
                {
                    Log.Write(LogLevel.Error, "Failed to start measurement. (Tilt out of range)");

                    return false;
                }

                bool started;

                switch (measurementMode)
                {
                    case MeasurementMode.Fine:
                        started = this.StartFineMeasurement();
                        break;

                    case MeasurementMode.Coarse:
                        started = this.StartCoarseMeasurement();
                        break;

                    default:
                        throw new ArgumentOutOfRangeException(nameof(measurementMode), InvalidMeasurementMode);
                }

                // Set once the mode's start method has returned, even with false, so the finally
                // block can choose how to release the controller key.
                success = true;

                return started;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to start measurement.", e);

                // An out-of-range mode is rethrown; any other exception is logged and the method
                // returns false.
                if (e is ArgumentOutOfRangeException)
                {
                    throw;
                }
            }
            finally
            {
                this._internalLock.Release();
                InternalLock.Release();

                // In coarse mode the controller mutex is always released on return. In fine mode
                // it is kept after success and released on the Idle notification, which a fine
                // start that could not take the static lock reaches before it returns.
                if (!success || success && measurementMode == MeasurementMode.Coarse)
                {
                    this.ControllerId.Release();
                }
            }

            return false;
        }

        /// <summary>
        /// Starts the fine-measure loop, or returns false if the static lock cannot be taken. The
        /// controller mutex is deliberately kept held on success and is released only when the
        /// state reaches Idle.
        /// </summary>
        private bool StartFineMeasurement()
        {
            // Starting also picks the mode. With tracking neither Ready nor Starting,
            // NotifyMeasurementState sets Fine.
            this.NotifyMeasurementState(MeasurementState.Starting);

            // Created unarmed; the one-shot delay is set further down once the type-wide key is
            // held. A cancel here makes EndMeasure throw, which the loop callback treats as a
            // start timeout.
            this._startFineMeasureTimer = new Timer(args =>
            {
                this._startFineMeasureTimer?.Dispose();
                this._startFineMeasureTimer = null;

                if (this.MeasurementState == MeasurementState.Starting)
                {
                    this._ssiMeasurement.CancelMeasure();
                }
            });

            if (!InternalLock.Wait())
            {
                this.NotifyMeasurementState(MeasurementState.NotMeasuring);

                this.ControllerId.Release();

                return false;
            }

            // One shot after 32000 ms; period -1 means it never repeats.
            this._startFineMeasureTimer.Change(32000, -1);

            try
            {
                // Diagnostic only: the supported parameter types are logged, and a failure here is
                // logged and ignored.
                string types = string.Join(", ", this._ssiMeasurement.ListSupportedMeasurementParameterTypes(MeasurementType.FineMeasurement)).Trim();

                Log.Write(LogLevel.Info, "Supported measurement parameters : " + types);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "ListSupportedMeasurementParameterTypes()", e);
            }

            // Sends an empty parameter list. Completion goes to OnBeginStartMeasurementCompleted,
            // which re-issues the measure for every following cycle.
            this._ssiMeasurement.BeginMeasure(
                new MeasurementSettings(MeasurementType.FineMeasurement, new List<IMeasurementParameter>()),
                this.OnBeginStartMeasurementCompleted
            );

            // Returns once the completion callback releases the type-wide key after its first
            // state update.
            InternalLock.Wait(true);

            return true;
        }

        /// <summary>
        /// The epoch values thin out the tracking stream: every 10th observation is published for
        /// camera tracking, every 5th for fast tracking, and every one otherwise. Returns false if
        /// the instance lock cannot be taken.
        /// </summary>
        private bool StartCoarseMeasurement()
        {
            // The key stays held until OnBeginStartTrackingCompleted releases it.
            if (!this._internalLock.Wait())
            {
                return false;
            }

            // Preference order is Camera, then Fast, then Off.
            if (this._ssiTracking.IsSupported(TrackingMode.Camera))
            {
                this._maxEpoc = 10;
                this._ssiTracking.BeginStartTracking(TrackingMode.Camera, this.OnBeginStartTrackingCompleted);
            }
            else if (this._ssiTracking.IsSupported(TrackingMode.Fast))
            {
                this._maxEpoc = 5;
                this._ssiTracking.BeginStartTracking(TrackingMode.Fast, this.OnBeginStartTrackingCompleted);
            }
            else
            {
                this._maxEpoc = 1;
                this._ssiTracking.BeginStartTracking(TrackingMode.Off, this.OnBeginStartTrackingCompleted);
            }

            // Trace with 10: the counter starts at 10, the first observation makes it 11 and is
            // published, then resets to 0, so the 11th observation after that is the next one
            // published.
            this._epocCount = this._maxEpoc;

            // Returns once the start callback has released the instance key.
            this._internalLock.Wait(true);

            return true;
        }

        public async Task<bool> StartMeasurementAsync(MeasurementMode measurementMode, int measureCount = 0)
        {
            return await Task.Run(() => this.StartMeasurement(measurementMode, measureCount));
        }

        public bool StopMeasurement()
        {
            return this.StopMeasurement(false);
        }

        /// <summary>
        /// Returns true when already stopping or not measuring. Otherwise it dispatches by current
        /// mode; with mode NotStarted nothing is called and true is still returned. The disposing
        /// flag skips the auto-cancel shortcut and the DisposedCheck in the mode-specific stops.
        /// </summary>
        private bool StopMeasurement(bool disposing)
        {
            // The auto-stop thread is already performing the stop, so the caller is told it
            // succeeded.
            if (!disposing && this._autoCancelCalling)
            {
                return true;
            }

            Log.Write(LogLevel.Trace, "IMeasurementUnitControl::StopMeasurement()");

            if (this.MeasurementState == MeasurementState.Stopping)
            {
                Log.Write(LogLevel.Trace, "Stop measurement is already called.");

                return true;
            }

            if (this.MeasurementState == MeasurementState.NotMeasuring)
            {
                Log.Write(LogLevel.Trace, "Stop measurement successfully. (already stopped.)");

                return true;
            }

            try
            {
                switch (this.MeasurementMode)
                {
                    case MeasurementMode.Fine:
                        this.StopFineMeasurement(disposing);
                        break;

                    case MeasurementMode.Coarse:
                        this.StopCoarseMeasurement(disposing);
                        break;
                }

                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop measurement.", e);
            }
            finally
            {
                this._internalLock.Release();
                this.ControllerId.Release();
            }

            return false;
        }

        /// <summary>
        /// Takes one of two routes. If a re-issued measure is outstanding, it is cancelled and the
        /// loop callback ends the run. Otherwise the state moves to Stopping and the callback ends
        /// the run at its next check. An inactive instrument goes straight to NotMeasuring.
        /// </summary>
        private void StopFineMeasurement(bool disposing)
        {
            try
            {
                InternalLock.Wait(true);

                if (!disposing)
                {
                    if (!this.DisposedCheck())
                    {
                        this.ControllerId.Release();

                        return;
                    }
                }

                // The cycle timer exists only between a re-issue and its completion, so this route
                // cancels a measure that is still outstanding.
                if (this._fineMeasureCancelTimer != null)
                {
                    this._ssiMeasurement.BeginCancelMeasure(this.OnBeginCancelMeasurementCompleted);
                }
                else
                {
                    this.NotifyMeasurementState(MeasurementState.Stopping);

                    if (!this.IsActive)
                    {
                        this.NotifyMeasurementState(MeasurementState.NotMeasuring);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Set in finally, so even after an exception the loop ends at its next check.
                this._measurementCanceled = true;

                InternalLock.Release();
            }

            // Waits on the controller key, which NotifyMeasurementState releases when the fine run
            // reaches NotMeasuring.
            this.ControllerId.Wait(true);
        }

        /// <summary>
        /// Takes the controller key, then either fakes the end states for an inactive instrument or
        /// stops tracking and waits until OnBeginStopTrackingCompleted releases the instance key.
        /// </summary>
        private void StopCoarseMeasurement(bool disposing)
        {
            if (!this.ControllerId.Wait())
            {
                return;
            }

            if (!disposing)
            {
                if (!this.DisposedCheck())
                {
                    return;
                }
            }

            // No device call is possible here; the two notifications walk the state to its end so
            // listeners still see Stopping and NotMeasuring.
            if (!this.IsActive)
            {
                this.NotifyMeasurementState(MeasurementState.Stopping);
                this.NotifyMeasurementState(MeasurementState.NotMeasuring);

                return;
            }

            if (!this._internalLock.Wait())
            {
                return;
            }

            this._ssiTracking.BeginStopTracking(this.OnBeginStopTrackingCompleted);

            this._internalLock.Wait(true);
        }

        public async Task<bool> StopMeasurementAsync()
        {
            return await Task.Run(() => this.StopMeasurement());
        }

        #endregion Method

        /// <summary>
        /// Unlike CheckSupported, it needs an active, undisposed unit and returns false otherwise.
        /// </summary>
        public bool IsSupported(MeasurementMode measurementMode)
        {
            if (!this.DisposedCheck())
            {
                return false;
            }

            return this.CheckSupported(measurementMode);
        }

        /// <summary>
        /// A mode is supported when its interface was found: Fine needs the measurement interface,
        /// Coarse the tracking interface. Any other value throws.
        /// </summary>
        private bool CheckSupported(MeasurementMode measurementMode)
        {
            switch (measurementMode)
            {
                case MeasurementMode.Fine:
                    return this._ssiMeasurement != null;

                case MeasurementMode.Coarse:
                    return this._ssiTracking != null;

                default:
                    throw new ArgumentOutOfRangeException(nameof(measurementMode), InvalidMeasurementMode);
            }
        }

        public IEnumerable<MeasurementMode> ListSupportedMeasurementModes()
        {
            if (!this.DisposedCheck())
            {
                return new List<MeasurementMode>();
            }

            // NotStarted is filtered out first because CheckSupported throws for it. Where is
            // deferred, so support is evaluated when the caller enumerates the result, not at this
            // call.
            return Enum.GetValues(typeof(MeasurementMode)).Cast<MeasurementMode>().Where(x => x != MeasurementMode.NotStarted && this.CheckSupported(x));
        }

        #endregion IMeasurementUnitControl

        #region Private Method

        #region Event

        /// <summary>
        /// Core of the fine loop. Each completion ends one cycle, sorts the outcome, and updates
        /// the target lock state. Then, holding the type-wide key, it checks for a stop, publishes
        /// the observations, handles an auto-stop, and re-issues the measure with a fresh 32 s
        /// cancel timer.
        /// </summary>
        private void OnBeginStartMeasurementCompleted(IAsyncResult ar)
        {
            IObservationContainer container = null;
            bool success = false;
            bool waitCanceled = false;

            // Dropping the cycle timer first means StopFineMeasurement no longer finds an
            // outstanding measure to cancel.
            this._fineMeasureCancelTimer?.Dispose();
            this._fineMeasureCancelTimer = null;

            var ic = InstrumentManagement.ManagedControllers.Find(x => x.Id == this.ControllerId);
            // The target unit may be absent, so every use below is null-conditional.
            var targetUnitControl = BrimetoInstrumentControl.ManagedUnits[ic.Id].FirstOrDefault(x => x is BrimetoTargetUnitControl) as BrimetoTargetUnitControl;

            try
            {
                this._startFineMeasureTimer?.Dispose();
                this._startFineMeasureTimer = null;

                // Failures arrive as exceptions from EndMeasure and are sorted in the catch block.
                container = this._ssiMeasurement.EndMeasure(ar);

                success = true;

                // The fine lock is marked only while the run is still starting or measuring.
                if (this.MeasurementState == MeasurementState.Starting || this.MeasurementState == MeasurementState.Measuring)
                {
                    targetUnitControl?.UpdateFinelockState(TargetlockState.Locked);
                }
            }
            catch (Exception e)
            {
                targetUnitControl?.UpdateFinelockState(TargetlockState.Unlocked);

                // A cancel counts as a start timeout only while still Starting. A cancel during
                // Measuring leaves success false and ends the run below.
                if (e is TorvaDor.OperationCanceledException || (e is SsiException && e.Message.Contains("EN_CANCEL")))
                {
                    if (this.MeasurementState == MeasurementState.Starting)
                    {
                        waitCanceled = true;
                    }
                }
                else if (e is NoTargetException || e is TargetLostException || e is InvalidMeasurementException)
                {
                    if (e is InvalidMeasurementException invalidMeasurementException)
                    {
                        var invalidReasons = new List<string>();
                        var invalidMeasureFlags = InvalidMeasureFlags.None;

                        if (invalidMeasurementException.IsTiltOutOfRange)
                        {
                            invalidReasons.Add("Tilt out of range");
                            invalidMeasureFlags = invalidMeasureFlags | InvalidMeasureFlags.TiltOutOfRange;
                        }

                        if (invalidMeasurementException.IsWrongTargetDistance)
                        {
                            invalidReasons.Add("Wrong target distance");
                            invalidMeasureFlags = invalidMeasureFlags | InvalidMeasureFlags.WrongTargetDistance;
                        }

                        if (invalidMeasurementException.IsStdDevNotReached)
                        {
                            invalidReasons.Add("StdDev not reached");
                            invalidMeasureFlags = invalidMeasureFlags | InvalidMeasureFlags.StdDevNotReached;
                        }

                        // Example: tilt out of range reported on every cycle is logged once, and
                        // logged again only when the set of reasons changes.
                        if (this._invalidMeasureFlags != invalidMeasureFlags)
                        {
                            this._invalidMeasureFlags = invalidMeasureFlags;

                            string reasons = string.Join("|", invalidReasons).Trim();
                            Log.Write(LogLevel.Error, "Observation is invalid (" + reasons + ")");
                        }
                    }
                    else
                    {
                        Log.Write(LogLevel.Error, e.Message);
                    }

                    success = true;
                }
                else if (e is SsiException && (e.Message.Contains("EN_NO_TARGET_SIGNAL") || e.Message.Contains("EN_TARGET_LOST")))
                {
                    Log.Write(LogLevel.Error, e.Message);

                    success = true;
                }
                else
                {
                    Log.Write(LogLevel.Error, "Failed to start fine measurement.", e);
                }

                // Any other failure ends the run immediately.
                if (!success)
                {
                    this.NotifyMeasurementState(MeasurementState.Stopping);
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);
                }
            }

            // The first successful cycle promotes Starting to Measuring.
            if (success && this.MeasurementState == MeasurementState.Starting)
            {
                this.NotifyMeasurementState(MeasurementState.Measuring);

                Log.Write(LogLevel.Trace, "Start fine measurement successfully.");
            }
            else if (waitCanceled)
            {
                Log.Write(LogLevel.Trace, "Failed to start fine measurement (timeout occurred).");
            }

            // Releasing here lets StartFineMeasurement return; the key is then taken again for the
            // stop check.
            InternalLock.Release();

            InternalLock.Wait(true);

            // The run ends if a stop was requested, the start timed out, or the unit is disposed
            // or inactive.
            if (this._measurementCanceled || waitCanceled || !this.DisposedCheck())
            {
                if (this.MeasurementState != MeasurementState.NotMeasuring)
                {
                    this.NotifyMeasurementState(MeasurementState.Stopping);
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);
                }

                // Both flags are cleared so the next run starts clean.
                this._measurementCanceled = false;

                this._autoCancelCalling = false;

                if (!waitCanceled)
                {
                    Log.Write(LogLevel.Trace, "Stop fine measurement successfully.");
                }

                InternalLock.Release();

                return;
            }

            InternalLock.Release();

            if (success)
            {
                // Publishing may set _autoCancelCalling when the requested count is reached;
                // NotifyObservations returns here at its first await.
                this.NotifyObservations(container);

                if (this._autoCancelCalling)
                {
                    // In fine mode the auto-stop thread leaves the flag set. Clearing it here ends
                    // the run and also lets NotifyObservations' polling loop finish.
                    this._autoCancelCalling = false;

                    this.NotifyMeasurementState(MeasurementState.Stopping);
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);

                    return;
                }

                // Holding the type-wide key makes the stop check and the re-issue one step
                // relative to StopFineMeasurement, which holds the same key while it checks the
                // cycle timer.
                InternalLock.Wait(true);

                // A stop arrived between publishing and re-issuing, so no further measure is sent.
                if (this._measurementCanceled)
                {
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);

                    this._measurementCanceled = false;

                    InternalLock.Release();

                    return;
                }

                this._ssiMeasurement.BeginMeasure(
                    new MeasurementSettings(MeasurementType.FineMeasurement, new List<IMeasurementParameter>()),
                    this.OnBeginStartMeasurementCompleted
                );

                // Per-cycle watchdog: cancels a measure that has not completed 32000 ms after it
                // was issued, and never repeats.
                this._fineMeasureCancelTimer = new Timer(args =>
                {
                    this._fineMeasureCancelTimer?.Dispose();
                    this._fineMeasureCancelTimer = null;

                    try
                    {
                        this._ssiMeasurement.CancelMeasure();
                    }
                    catch { }
                });
                this._fineMeasureCancelTimer.Change(32000, -1);

                InternalLock.Release();
            }
        }

        /// <summary>
        /// Waits, up to the timeout, for OnTrackingStateChanged to report Measuring. The finally
        /// block releases the instance key, which lets StartCoarseMeasurement return.
        /// </summary>
        private async void OnBeginStartTrackingCompleted(IAsyncResult ar)
        {
            try
            {
                this._ssiTracking.EndStartTracking(ar);

                await TaskExtensions.WaitInTimeout(() => this.MeasurementState != MeasurementState.Measuring, BrimetoDriver.StateChangeTimeout);

                Log.Write(LogLevel.Trace, "Start coarse measurement successfully.");
            }
            catch (Exception e)
            {
                // Only a lost connection forces NotMeasuring; other failures are just logged.
                if (e is NotConnectedException || (e is SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);
                }

                Log.Write(LogLevel.Error, "Failed to start coarse measurement.", e);
            }
            finally
            {
                this._internalLock.Release();
            }
        }

        /// <summary>
        /// The cancel's effect on the run is handled in OnBeginStartMeasurementCompleted; this
        /// callback only forces the end states when the connection is gone.
        /// </summary>
        private void OnBeginCancelMeasurementCompleted(IAsyncResult ar)
        {
            try
            {
                this._ssiMeasurement.EndCancelMeasure(ar);
            }
            catch (Exception e)
            {
                if (e is NotConnectedException || (e is SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    this.NotifyMeasurementState(MeasurementState.Stopping);
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);
                }

                Log.Write(LogLevel.Error, "Failed to stop fine measurement.", e);
            }
        }

        /// <summary>
        /// Waits, up to the timeout, for the tracking Stop event to bring NotMeasuring, then
        /// releases the instance key that StopCoarseMeasurement waits on.
        /// </summary>
        private async void OnBeginStopTrackingCompleted(IAsyncResult ar)
        {
            try
            {
                this._ssiTracking.EndStopTracking(ar);

                await TaskExtensions.WaitInTimeout(() => this.MeasurementState != MeasurementState.NotMeasuring, BrimetoDriver.StateChangeTimeout);

                Log.Write(LogLevel.Trace, "Stop coarse measurement successfully.");
            }
            catch (Exception e)
            {
                if (e is NotConnectedException || (e is SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    this.NotifyMeasurementState(MeasurementState.Stopping);
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);
                }

                Log.Write(LogLevel.Error, "Failed to stop coarse measurement.", e);
            }
            finally
            {
                this._internalLock.Release();
            }
        }

        private void OnNewTrackingObservations(object sender, TrackingObservationsEventArgs e)
        {
            try
            {
                var container = e.GetMeasurement();

                // During a shot every container goes to shot capture, with no thinning.
                if (this._isShooting)
                {
                    this.NotifyObservations(container);

                    return;
                }

                this._epocCount++;

                if (this._epocCount >= this._maxEpoc)
                {
                    this._epocCount = 0;

                    this.NotifyObservations(container);
                }
            }
            catch (InvalidTrackingObservationsException exception)
            {
                var invalidReasons = new List<string>();
                var invalidMeasureFlags = InvalidMeasureFlags.None;

                if (exception.IsTiltOutOfRange)
                {
                    invalidReasons.Add("Tilt out of range");
                    invalidMeasureFlags = invalidMeasureFlags | InvalidMeasureFlags.TiltOutOfRange;
                }

                if (exception.IsWrongTargetDistance)
                {
                    invalidReasons.Add("Wrong target distance");
                    invalidMeasureFlags = invalidMeasureFlags | InvalidMeasureFlags.WrongTargetDistance;
                }

                if (exception.IsTargetLostOnMeasurement)
                {
                    invalidReasons.Add("Target lost on measurement");
                    invalidMeasureFlags = invalidMeasureFlags | InvalidMeasureFlags.TargetLostOnMeasurement;
                }

                if (this._invalidMeasureFlags != invalidMeasureFlags)
                {
                    this._invalidMeasureFlags = invalidMeasureFlags;

                    string message = string.Join("|", invalidReasons).Trim();
                    Log.Write(LogLevel.Error, "Observation is invalid (" + message + ")");
                }
            }
            catch (Exception exception)
            {
                // Any other failure while reading observations stops the measurement.
                Log.Write(LogLevel.Error, nameof(this.OnNewTrackingObservations), exception);

                this.StopMeasurement();
            }
        }

        private void OnMeasurementStateChanged(object sender, MeasurementStateChangedEventArgs e)
        {
            // A device stop during Measuring moves to Stopping; the fine loop callback then
            // completes the move to NotMeasuring.
            if (e.MeasurementState == TorvaDor.Interfaces.TotalStation.Observations.MeasurementState.Stop && this.MeasurementState == MeasurementState.Measuring)
            {
                this.NotifyMeasurementState(MeasurementState.Stopping);
            }
        }

        /// <summary>
        /// Maps tracking states onto measurement states. Other tracking states are ignored, and all
        /// of them are ignored during a shot.
        /// </summary>
        private void OnTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
        {
            if (this._isShooting)
            {
                return;
            }

            switch (e.TrackingState)
            {
                case TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Stop:
                    this.NotifyMeasurementState(MeasurementState.NotMeasuring);

                    break;

                case TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Starting:
                    this.NotifyMeasurementState(MeasurementState.Starting);

                    break;

                case TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Stopping:
                    this.NotifyMeasurementState(MeasurementState.Stopping);

                    break;

                case TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Ready:
                    this.NotifyMeasurementState(MeasurementState.Measuring);

                    break;
            }
        }

        #endregion Event
        #region Notify

        /// <summary>
        /// The mode-specific side effects run even when the state is unchanged; only the log entry
        /// and listener notification are skipped for a repeat.
        /// </summary>
        private void NotifyMeasurementState(MeasurementState measurementState)
        {
            if (measurementState == MeasurementState.NotMeasuring)
            {
                // Fine runs hold the type-wide and controller keys from start to end, and they are
                // released here. Coarse runs release theirs in the stop paths.
                if (this.MeasurementMode != MeasurementMode.Coarse)
                {
                    InternalLock.Release();
                    this.ControllerId.Release();
                }

                this.MeasurementMode = MeasurementMode.NotStarted;
            }
            else if (measurementState == MeasurementState.Stopping)
            {
                var ic = InstrumentManagement.ManagedControllers.Find(x => x.Id == this.ControllerId);
                // Entering Stopping always marks the target fine lock as unlocked.
                var targetUnitControl = BrimetoInstrumentControl.ManagedUnits[ic.Id].FirstOrDefault(x => x is BrimetoTargetUnitControl) as BrimetoTargetUnitControl;

                targetUnitControl?.UpdateFinelockState(TargetlockState.Unlocked);
            }
            else if (measurementState == MeasurementState.Starting)
            {
                // Example: the tracking Starting event arrives while tracking reports Starting, so
                // the mode becomes Coarse. A fine start, with tracking stopped or absent, gives
                // Fine.
                if (this._ssiTracking != null &&
                    (this._ssiTracking.TrackingState == TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Ready ||
                     this._ssiTracking.TrackingState == TorvaDor.Interfaces.TotalStation.Observations.TrackingState.Starting))
                {
                    this.MeasurementMode = MeasurementMode.Coarse;
                }
                else
                {
                    this.MeasurementMode = MeasurementMode.Fine;
                }
            }

            if (this.MeasurementState == measurementState)
            {
                return;
            }

            Log.Write(LogLevel.Trace, $"State changed : Measurement = {measurementState}.");

            this.MeasurementState = measurementState;

            lock (this._measurementStateEvents)
            {
                // Every registered listener receives the new state through the ParallelForEach
                // helper while the list is locked.
                this._measurementStateEvents.ParallelForEach(this.MeasurementState);
            }
        }

        /// <summary>
        /// Pipeline: shot capture, count limit, angle fill, offset, hemisphere step, distance
        /// interception, measurement object choice, then delivery with counting and auto-stop.
        /// </summary>
        private async void NotifyObservations(IObservationContainer container)
        {
            if (container == null)
            {
                return;
            }

            // During a shot only the first container with a distance is kept, and nothing reaches
            // the listeners.
            if (this._isShooting)
            {
                if (!container.HasObservation<IDistanceObservation>())
                {
                    return;
                }

                if (this._shotObservation == null)
                {
                    this._shotObservation = container;
                }

                return;
            }

            // Once the requested count is reached, further containers are dropped.
            if (this._requestedMeasureCount != 0 && this._currentMeasurementCount >= this._requestedMeasureCount)
            {
                return;
            }

            var angleObservation = container.GetObservation<IAngleObservation>();
            var distanceObservation = container.HasObservation<IDistanceObservation>() ? container.GetObservation<IDistanceObservation>() : null;
            if (angleObservation == null)
            {
                return;
            }

            // A missing component can only be filled from an earlier reading, so the first
            // accepted reading needs both angles.
            if (this._lastAngles == null &&
                (double.IsNaN(angleObservation.Angles.HorizontalAngle) || double.IsNaN(angleObservation.Angles.VerticalAngle)))
            {
                return;
            }

            // A NaN component takes its value from the previous raw angles.
            Angle hAngle = double.IsNaN(angleObservation.Angles.HorizontalAngle) ? this._lastAngles.HorizontalAngle : (Angle)angleObservation.Angles.HorizontalAngle;
            Angle vAngle = double.IsNaN(angleObservation.Angles.VerticalAngle) ? this._lastAngles.VerticalAngle : (Angle)angleObservation.Angles.VerticalAngle;

            // Raw angles are stored before the offset, so later fills use uncorrected values.
            this._lastAngles = new Angles(hAngle, vAngle);

            // The offset applies to the horizontal angle only: a raw horizontal 10 with offset 2
            // becomes 12 before the hemisphere step.
            double offset = InternalData.GetAngleOffset(this._model, this._serial);
            var angles = new Angles(hAngle + offset, vAngle);

            // NOTE : 관측값을 반전시킨다.
            angles = new Angles(AngleExtensions.Hemisphere(angles.HorizontalAngle), angles.VerticalAngle);

            Distance distance = Distance.NaN;

            if (distanceObservation != null)
            {
                var dp = Distance.NaN;

                // Precision is optional and stays NaN when it is absent.
                if (container.HasObservation<IDistancePrecisionObservation>())
                {
                    dp = (Distance)container.GetObservation<IDistancePrecisionObservation>().SlopeDistancePrecision;
                }

                var da = new DistanceAccuracy((Distance)distanceObservation.SlopeDistance, dp);
                // The interceptor may return null, which leaves the distance NaN.
                da = DataIntercepter.Resolve(da);
                if (da != null)
                {
                    Distance dist = da.SlopeDistance;

                    distance = dist;
                }
            }
            else
            {
                // With no distance, the interceptor is still called with a NaN pair, and its
                // result is discarded.
                DataIntercepter.Resolve(new DistanceAccuracy(Distance.NaN, Distance.NaN));
            }

            angles = DataIntercepter.Resolve(angles);

            var ic = InstrumentManagement.ManagedControllers.Find(x => x.Id == this.ControllerId);
            IMeasurements measurements = null;
            // An ActiveTrack360 target selects its own measurements type; without a target unit
            // the plain Measurements type is used.
            if (ic.GetUnitControl(UnitType.Target, out BrimetoTargetUnitControl targetUnitControl) && targetUnitControl.CurrentTarget.TargetType == DataStore.Entity.Survey.TargetType.BrimetoActiveTrack360)
            {
                measurements = new BrimetoActiveTrack360Measurements(angles.HorizontalAngle, angles.VerticalAngle, distance);
            }

            if (measurements == null)
            {
                measurements = new Measurements(angles.HorizontalAngle, angles.VerticalAngle, distance);
            }

            if (!Distance.IsNaN(distance))
            {
                BrimetoVisionUnitControl.LatestDistanceMap[this.ControllerId] = distance;
            }

            // Example with count 3: readings that carry a distance raise the counter to 1, 2 and
            // 3, and the third sets the auto-stop. Angle-only readings are delivered but do not
            // count.
            if (this._requestedMeasureCount > 0)
            {
                if (measurements.HasSlopeDistance)
                {
                    this._currentMeasurementCount++;
                }

                // Not set when a user stop is already in flight.
                if (!this._measurementCanceled && this._currentMeasurementCount >= this._requestedMeasureCount)
                {
                    this._autoCancelCalling = true;
                }

                // Less-or-equal means the reading that reaches the count is still delivered.
                if (this._currentMeasurementCount <= this._requestedMeasureCount)
                {
                    lock (this._measurementEvents)
                    {
                        this._measurementEvents.ParallelForEach(measurements);
                    }
                }

                if (this._autoCancelCalling)
                {
                    // The stop runs on a new thread, and this method then polls the flag every 10
                    // ms until it is cleared.
                    new Thread(() =>
                    {
                        // Captured before stopping, because the NotMeasuring notification resets
                        // MeasurementMode to NotStarted.
                        bool isCoarseMeasurementMode = this.MeasurementMode == MeasurementMode.Coarse;

                        try
                        {
                            // Fine mode makes no stop call here; the loop callback sees the flag
                            // and ends the run.
                            if (this.MeasurementMode == MeasurementMode.Coarse)
                            {
                                this.StopCoarseMeasurement(false);
                            }
                        }
                        finally
                        {
                            this._internalLock.Release();
                            this.ControllerId.Release();

                            // Only coarse mode clears the flag here; in fine mode
                            // OnBeginStartMeasurementCompleted clears it.
                            if (isCoarseMeasurementMode)
                            {
                                this._autoCancelCalling = false;
                            }
                        }
                    }).Start();

                    while (this._autoCancelCalling)
                    {
                        await Task.Delay(10);
                    }
                }
            }
            else
            {
                // With no count limit, every reading is delivered.
                lock (this._measurementEvents)
                {
                    this._measurementEvents.ParallelForEach(measurements);
                }
            }
        }

        #endregion Notify
        #region Register or Unregister Event

        /// <summary>
        /// Ignores duplicates and does nothing once disposed.
        /// </summary>
        public void RegisterEvent(Action<IMeasurements> eventAction)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._measurementEvents)
            {
                if (!this._measurementEvents.Contains(eventAction))
                {
                    this._measurementEvents.Add(eventAction);
                }
            }
        }

        /// <summary>
        /// Does nothing once disposed, so listeners can still be removed only before disposal
        /// clears the list.
        /// </summary>
        public void UnregisterEvent(Action<IMeasurements> eventAction)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._measurementEvents)
            {
                if (this._measurementEvents.Contains(eventAction))
                {
                    this._measurementEvents.Remove(eventAction);
                }
            }
        }

        /// <summary>
        /// With doInitNotify, the new listener receives the current state once on a pool thread. A
        /// duplicate registration suppresses that call.
        /// </summary>
        public void RegisterEvent(Action<MeasurementState> eventAction, bool doInitNotify = true)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._measurementStateEvents)
            {
                if (!this._measurementStateEvents.Contains(eventAction))
                {
                    this._measurementStateEvents.Add(eventAction);
                }
                else
                {
                    doInitNotify = false;
                }
            }

            if (doInitNotify)
            {
                Task.Run(() => eventAction?.Invoke(this.MeasurementState));
            }
        }

        /// <summary>
        /// Does nothing once disposed; otherwise removes the listener if present.
        /// </summary>
        public void UnregisterEvent(Action<MeasurementState> eventAction)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._measurementStateEvents)
            {
                if (this._measurementStateEvents.Contains(eventAction))
                {
                    this._measurementStateEvents.Remove(eventAction);
                }
            }
        }

        #endregion Register or Unregister Event

        #endregion Private Method
    }
}
