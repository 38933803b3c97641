/*
 * Reports a total station's horizontal and vertical angles, with the horizontal angle shifted by a
 * stored offset and passed through Hemisphere(), and lets callers change that offset. Raw idle
 * angles arrive through IdleAnglesChanged and are kept unshifted in _lastAngles. Every event
 * updates face state, but angle listeners are only fed while StreamingState is Streaming. Most
 * public operations take the controller gate through ControllerId.Wait/Release and then check
 * disposal and IsActive. The offset is written to the instrument's adjustment interface when that
 * interface is kept, otherwise to InternalData by model and serial, while every angle read takes
 * the offset from InternalData.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Data;
using static GARTEBEX.InstrumentControl.InstrumentManagement;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.Model.Raw;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation;

namespace GARTEBEX.InstrumentControl.Unit.Angle {
    using Angle = GARTEBEX.Model.Raw.Angle;

    /// <summary>
    /// Angle unit for a TorvaDor total station. Raw angles come from the idle-angles interface;
    /// the horizontal offset lives on the instrument when it supports adjustment, otherwise in
    /// InternalData keyed by model and serial.
    /// </summary>
    public sealed class BrimetoAngleUnitControl : BaseBrimetoInterfaceUnitControl, IAngleUnitControl {
        #region Constants

        /// <summary>
        ///     Warning message for disposed object.
        /// </summary>
        private const string AlreadyDisposed = "'Angle' unit is already disposed.";

        /// <summary>
        ///     Warning message for not activated sensor.
        /// </summary>
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Angle' unit)";

        /// <summary>
        ///     Warning/exception message for doesn't support function.
        /// </summary>
        private const string NotSupportedSetHorizontalAngle = "Set horizontal angle is not supported.";

        /// <summary>
        ///     Warning/exception message for invalid(NULL or NaN) parameter.
        /// </summary>
        private const string NullOrNaNParameter = "The parameter is not allowed NULL or NaN.";

        #endregion

        #region Fields

        /// <summary>
        ///     Handle idle angles interface of instrument.
        /// </summary>
        private ISsiIdleAngles _ssiIdleAngles;

        /// <summary>
        ///     Handle angle offset fixing interface of instrument.
        /// </summary>
        private ISsiHorizontalAngleAdjustment _ssiAdjustment;

        /// <summary>
        ///     Last angle of vertical.
        /// </summary>
        private Angle _previousVerticalAngle;

        /// <summary>
        ///     unit was disposed.
        /// </summary>
        public bool Disposed { get; private set; }

        #endregion

        /// <summary>
        /// Serves both as the controller's identifier and as the gate key: Wait() and Release() on
        /// it bracket instrument access in this class.
        /// </summary>
        public string ControllerId { get; }

        /// <summary>
        /// Fixed to Angle so the instrument repository can tell this unit from other unit types.
        /// </summary>
        public UnitType UnitType => UnitType.Angle;

        /// <summary>
        ///     Use when data (or object) lock.
        /// </summary>
        private readonly string _internalLock = Misc.CreateGuid();

        /// <summary>
        ///     Device model.
        /// </summary>
        private readonly string _model = string.Empty;

        /// <summary>
        ///     Device serial.
        /// </summary>
        private readonly string _serial = string.Empty;

        /// <summary>
        ///     External of angle offset for treatment of instrument are not fixing angle precision.
        /// </summary>
        private double _offset = double.NaN;

        /// <summary>
        ///     Streaming state of angle.
        /// </summary>
        public StreamingState StreamingState { get; private set; }

        /// <summary>
        ///     Store final angles.
        /// </summary>
        private Angles _lastAngles;

        /// <summary>
        /// Listeners for offset-adjusted angles; each is added at most once, and the list is locked
        /// for every change and every notification.
        /// </summary>
        private readonly List<Action<Angles>> _idleAnglesEvents = new List<Action<Angles>>();

        /// <summary>
        /// Listeners for streaming-state changes; cleared in Dispose after the final NotStreaming
        /// notification has been sent.
        /// </summary>
        private readonly List<Action<StreamingState>> _streamingStateEvents = new List<Action<StreamingState>>();

        /// <summary>
        /// Listeners for Face1/Face2 changes; notified on the first idle event after StartStreaming
        /// and whenever the vertical angle crosses π.
        /// </summary>
        private readonly List<Action<FaceState>> _faceStateEvents = new List<Action<FaceState>>();

        /// <summary>
        /// Blocks construction without a sensor, since every other member relies on the fields the
        /// internal constructor sets.
        /// </summary>
        private BrimetoAngleUnitControl() { }

        /// <summary>
        /// Built with the sensor whose interfaces supply raw angles and, when available, the
        /// instrument-side horizontal offset; model and serial key the InternalData offset.
        /// </summary>
        internal BrimetoAngleUnitControl(ISensor sensor, string controllerId, string model, string serial) {
            // Initialize
            ControllerId = controllerId;
            // Model and serial are the InternalData key used for offset reads throughout the
            // class, so they must be set before any event can arrive.
            _model = model;
            _serial = serial;

            // Register event for idle angles changed
            _ssiIdleAngles = sensor.GetInterface<ISsiIdleAngles>();
            // Without the idle-angles interface no events arrive, so _lastAngles stays null and
            // GetCurrentAngles returns null.
            if (_ssiIdleAngles != null) {
                // Removing the handler before adding it keeps it from being attached twice to the
                // same interface.
                _ssiIdleAngles.IdleAnglesChanged -= OnIdleAnglesChanged;
                _ssiIdleAngles.IdleAnglesChanged += OnIdleAnglesChanged;
            }

            // Check offset fixing is supported or not
            _ssiAdjustment = sensor.GetInterface<ISsiHorizontalAngleAdjustment>();

            // Spectra Precision laser manager doesn't support offset fixing, do internally
            var managedController = ManagedControllers.Find(x => x.Id == ControllerId);
            // For this instrument type the adjustment interface is discarded, so offsets go
            // through InternalData instead, as on instruments without adjustment support.
            if (managedController.InstrumentType == InstrumentType.SpectraPrecisionLaserManager)
                _ssiAdjustment = null;

            // Initial angle offset
            Task.Run(async () => {
                // The name taken here is not released in this task; the Release calls for
                // _internalLock are in OnIdleAnglesChanged's finally block, GetCurrentAngles and
                // Dispose.
                await SimpleMutex.WaitAsync(_internalLock);
                // If the controller gate cannot be taken, _offset stays NaN, and StashOffset then
                // returns a stash that ApplyOffset refuses.
                if (ControllerId.Wait()) {
                    try {
                        // The initial offset comes from the same store that later writes use: the
                        // instrument when the adjustment interface is kept, otherwise
                        // InternalData.
                        if (_ssiAdjustment != null)
                            _offset = _ssiAdjustment.GetHorizontalAngleOffset();
                        else
                            _offset = InternalData.GetAngleOffset(_model, _serial);
                    } catch (Exception) {
                        // ignored
                    } finally {
                        // Released in finally so a throwing offset read cannot leave the
                        // controller gate held.
                        ControllerId.Release();
                    }
                }
            });
        }

        /// <summary>
        /// Dispose(false) returns at once, so finalization only schedules a no-op and performs no
        /// cleanup.
        /// </summary>
        ~BrimetoAngleUnitControl() {
            TaskPool.Run(() => Dispose(false));
        }

        public void Dispose() {
            // Cleanup runs on TaskPool, so this returns before listeners are cleared and the unit
            // is removed from the repository.
            TaskPool.Run(() => Dispose(true));
        }

        private void Dispose(bool disposing) {
            // Only an explicit Dispose() call, which passes true, gets past this check.
            if (!disposing)
                return;

            if (Disposed)
                return;
            // Set first, so a second Dispose and any later public call see the unit as disposed.
            Disposed = true;

            // Both states are sent before the listener lists are cleared, so streaming-state
            // subscribers see the shutdown; each call is skipped if the state already matches.
            NotifyStreamingState(StreamingState.Stopping);
            NotifyStreamingState(StreamingState.NotStreaming);

            lock (_idleAnglesEvents)
                _idleAnglesEvents.Clear();

            lock (_streamingStateEvents)
                _streamingStateEvents.Clear();

            // Detaching the handler stops raw angles from reaching this unit after disposal.
            if (_ssiIdleAngles != null)
                _ssiIdleAngles.IdleAnglesChanged -= OnIdleAnglesChanged;
            _ssiIdleAngles = null;

            _ssiAdjustment = null;

            // Unlock data
            SimpleMutex.Release(_internalLock);

            // Remove from repository
            BrimetoInstrumentControl.RemoveUnit(this);

            // Reached only once per instance, because of the Disposed guard above.
            Log.Write(LogLevel.Debug, "Angle's unit control disposed.");
        }

        /// <summary>
        /// Shared precondition for the public operations: false with a warning when the unit is
        /// disposed or the instrument is inactive.
        /// </summary>
        private bool DisposedCheck() {
            if (Disposed) {
                Log.Write(LogLevel.Warning, AlreadyDisposed);
                return false;
            }

            if (!IsActive) {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Idempotent: returns true without new notifications when already Streaming, and false
        /// when the gate, the disposal check or a notification fails.
        /// </summary>
        public bool StartStreaming() {
            if (!ControllerId.Wait())
                return false;

            try {
                if (!DisposedCheck())
                    return false;

                Log.Write(LogLevel.Trace, "IAngleUnitControl::StartStreaming()");

                // Check streaming was started or not
                if (StreamingState == StreamingState.Streaming) {
                    // An already-streaming unit keeps _previousVerticalAngle, so no fresh
                    // face-state notification is forced.
                    Log.Write(LogLevel.Trace, "Start angle streaming successfully. (already started.)");
                    return true;
                }

                // Reset vertical angle
                _previousVerticalAngle = Angle.NaN;

                // Notify start
                NotifyStreamingState(StreamingState.Starting);
                // Starting and Streaming are sent back to back; from now on OnIdleAnglesChanged
                // forwards angles to the angle listeners.
                NotifyStreamingState(StreamingState.Streaming);

                Log.Write(LogLevel.Trace, "Start angle streaming successfully.");
                return true;
            } catch (Exception ex) {
                // Any listener exception raised during notification lands here, and the method
                // returns false.
                Log.Write(LogLevel.Error, "Failed to start angle streaming.", ex);
            } finally {
                ControllerId.Release();
            }

            return false;
        }

        public async Task<bool> StartStreamingAsync() {
            // Runs the blocking call on the thread pool, including its wait on the controller
            // gate.
            return await Task.Run(() => StartStreaming());
        }

        /// <summary>
        /// Mirrors StartStreaming: true when already NotStreaming, false when the gate or the
        /// disposal check fails.
        /// </summary>
        public bool StopStreaming() {
            if (!ControllerId.Wait())
                return false;

            try {
                if (!DisposedCheck())
                    return false;

                Log.Write(LogLevel.Trace, "IAngleUnitControl::StopStreaming()");

                // Check streaming was stopped or not
                if (StreamingState == StreamingState.NotStreaming) {
                    Log.Write(LogLevel.Trace, "Stop angle streaming successfully. (already stopped.)");
                    return true;
                }

                // Notify stop
                NotifyStreamingState(StreamingState.Stopping);
                // After this, OnIdleAnglesChanged still records raw angles and face state but
                // stops forwarding angles.
                NotifyStreamingState(StreamingState.NotStreaming);

                // Reset
                _lastAngles = null;

                // _lastAngles is null at this point, so GetCurrentAngles returns null and
                // RegisterEvent replays nothing until the next idle event.
                Log.Write(LogLevel.Trace, "Stop angle streaming successfully.");
                return true;
            } catch (Exception ex) {
                Log.Write(LogLevel.Error, "Failed to stop angle streaming.", ex);
            } finally {
                ControllerId.Release();
            }

            return false;
        }

        public async Task<bool> StopStreamingAsync() {
            return await Task.Run(() => StopStreaming());
        }

        /// <summary>
        /// Builds the result from the last raw event rather than querying the instrument, and does
        /// not take the controller gate. Returns null when no event has arrived yet or anything
        /// fails.
        /// </summary>
        public Angles GetCurrentAngles() {
            try {
                SimpleMutex.Wait(_internalLock);

                // Copy angles
                var horizontalAngle = _lastAngles.HorizontalAngle;
                // _lastAngles holds unshifted values, so an offset changed after the event still
                // applies here.
                var verticalAngle   = _lastAngles.VerticalAngle;

                // External of angle offset
                var offset = InternalData.GetAngleOffset(_model, _serial);

                // Result
                var angles = new Angles(horizontalAngle + offset, verticalAngle);
                // Hemisphere() is applied after the offset is added, so the sum is normalised the
                // same way in every read path of this class.
                angles = new Angles(angles.HorizontalAngle.Hemisphere(), angles.VerticalAngle);

                // Intercepter
                angles = DataIntercepter.Resolve<Angles>(angles);

                return angles;
            } catch {
                // Ignored
            } finally {
                // Released in finally, which also runs on the null-_lastAngles path; this is one
                // of the releases for the name the constructor task takes.
                SimpleMutex.Release(_internalLock);
            }

            return null;
        }

        public async Task<Angles> GetCurrentAnglesAsync() {
            return await Task.Run(() => GetCurrentAngles());
        }

        /// <summary>
        /// Unlike GetCurrentAngles, this queries the instrument's idle angles directly under the
        /// controller gate and does not depend on streaming or on earlier events.
        /// </summary>
        public Angles GetStableAngles() {
            if (!ControllerId.Wait())
                return null;

            try {
                if (!DisposedCheck())
                    return null;
                Log.Write(LogLevel.Trace, "IAngleUnitControl::GetNew()");

                // Grab idle angles
                var ssiAngles       = _ssiIdleAngles.GetIdleAngles();
                // The instrument's values are cast to the model's Angle type so offset addition
                // and Hemisphere() can be applied.
                var horizontalAngle = (Angle)ssiAngles.HorizontalAngle;
                var verticalAngle   = (Angle)ssiAngles.VerticalAngle;

                // External of angle offset
                var offset = InternalData.GetAngleOffset(_model, _serial);

                // Result
                var angles = new Angles(horizontalAngle + offset, verticalAngle);
                // Same offset-then-Hemisphere pipeline as OnIdleAnglesChanged, so streamed and
                // polled angles agree for the same raw reading.
                angles = new Angles(angles.HorizontalAngle.Hemisphere(), angles.VerticalAngle);

                // Intercepter
                angles = DataIntercepter.Resolve<Angles>(angles);

                Log.Write(LogLevel.Trace, "Get new angles successfully.");
                return angles;
            } catch (Exception ex) {
                Log.Write(LogLevel.Error, "Failed to get new angles.", ex);
            } finally {
                ControllerId.Release();
            }

            return null;
        }

        public async Task<Angles> GetStableAnglesAsync() {
            return await Task.Run(() => GetStableAngles());
        }


        /// <summary>
        /// Changes the offset so the current raw horizontal angle reads as the requested angle. An
        /// inactive instrument gives false before the NaN check; a NaN angle throws
        /// ArgumentNullException.
        /// </summary>
        public bool SetHorizontalAngle(Angle angle) {
            if (!IsActive) {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }

            if (Angle.IsNaN(angle)) {
                Log.Write(LogLevel.Trace, NullOrNaNParameter);
                throw new ArgumentNullException("angle", NullOrNaNParameter);
            }

            if (!ControllerId.Wait())
                return false;

            try {
                if (!DisposedCheck())
                    return false;

                Log.Write(LogLevel.Trace, $"IAngleUnitControl::SetHorizontalAngle() angle='{angle}'");

                // The target is normalised first so the offset is computed from a value in the
                // same form the read paths produce.
                angle = angle.Hemisphere();

                double offset;
                // The offset is the difference between the target and the live raw reading, so the
                // instrument should be still when this is called.
                var    idleAH = (Angle)_ssiIdleAngles.GetIdleAngles().HorizontalAngle;
                // Example with the instrument interface: stored offset 0.5, angle.Comp 1.0 and
                // idleAH.Comp 0.25 give 0.5 + 0.75 = 1.25. Because the raw reading is taken as
                // unshifted, the delta is added to the current instrument offset.
                if (CheckHorizontalAngleAdjustmentSupported()) {
                    offset  = _ssiAdjustment.GetHorizontalAngleOffset();
                    offset += angle.Comp - idleAH.Comp;
                    _ssiAdjustment.SetHorizontalAngleOffset(offset);
                } else {
                    // Example with InternalData: angle.Comp 1.0 and idleAH.Comp 0.25 save 0.75,
                    // which the read paths add to every later raw horizontal angle.
                    offset = angle.Comp - idleAH.Comp;
                    InternalData.SaveAngleOffset(offset, _model, _serial);
                }

                // Update
                _offset = offset;

                Log.Write(LogLevel.Trace, "Set horizontal angle successfully.");
                return true;
            } catch (Exception ex) {
                Log.Write(LogLevel.Error, "Failed to set horizontal angle.", ex);
            } finally {
                ControllerId.Release();
            }

            return false;
        }

        /// <summary>
        /// Captures the in-memory offset without the controller gate; the result holds NaN when the
        /// initial offset load never succeeded.
        /// </summary>
        public OffsetStash StashOffset() {
            if (!DisposedCheck())
                return null;

            try {
                Log.Write(LogLevel.Trace, $"IAngleUnitControl::StashOffset() offset='{(Angle)_offset}'");

                return new OffsetStash(_offset);
            } catch (Exception ex) {
                Log.Write(LogLevel.Error, "Failed to stash horizontal angle offset.", ex);
            }

            return null;
        }

        /// <summary>
        /// Restores a stashed offset to the same store SetHorizontalAngle writes to; null or NaN
        /// stashes return false without touching the instrument.
        /// </summary>
        public bool ApplyOffset(OffsetStash offset) {
            if (!IsActive) {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }

            if (offset == null || double.IsNaN(offset.Offset))
                return false;

            if (!ControllerId.Wait())
                return false;

            try {
                if (!DisposedCheck())
                    return false;

                Log.Write(LogLevel.Trace, $"IAngleUnitControl::ApplyOffset() offset='{(Angle)offset.Offset}'");

                if (CheckHorizontalAngleAdjustmentSupported()) {
                    // Writes the stashed value as an absolute offset rather than adding it to the
                    // current one.
                    _ssiAdjustment.SetHorizontalAngleOffset(offset.Offset);
                } else {
                    InternalData.SaveAngleOffset(offset.Offset, _model, _serial);
                }

                // Update
                _offset = offset.Offset;

                Log.Write(LogLevel.Trace, "Apply horizontal angle offset successfully.");
                return true;
            } catch (Exception ex) {
                Log.Write(LogLevel.Error, "Failed to apply horizontal angle offset.", ex);
            } finally {
                ControllerId.Release();
            }

            return false;
        }

        /// <summary>
        /// Returns true for any live, active unit whether or not _ssiAdjustment is kept, since the
        /// InternalData path stores offsets when the instrument cannot.
        /// </summary>
        public bool HasHorizontalAngleAdjustmentFeature() {
            if (!DisposedCheck())
                return false;

            return true;
        }

        #region Private method.

        /// <summary>
        /// Both interfaces are required; when either is missing, offsets are written to
        /// InternalData.
        /// </summary>
        private bool CheckHorizontalAngleAdjustmentSupported() {
            return _ssiIdleAngles != null && _ssiAdjustment != null;
        }

        /// <summary>
        /// Handler for raw idle angles. It stores them unshifted, updates face state on every
        /// event, and forwards shifted, intercepted angles to listeners only while streaming.
        /// </summary>
        private void OnIdleAnglesChanged(object sender, IdleAnglesEventArgs e) {
            try {
                // Store origin angle
                var originHorizontal = (Angle)e.Angles.HorizontalAngle;
                var originVertical = (Angle)e.Angles.VerticalAngle;
                // Stored before the offset is added, so GetCurrentAngles and RegisterEvent apply
                // the offset that is current when they run.
                _lastAngles = new Angles(originHorizontal, originVertical);

                // Update final angle to store
                var offset = InternalData.GetAngleOffset(_model, _serial);
                var angles = new Angles(originHorizontal + offset, originVertical);
                angles = new Angles(angles.HorizontalAngle.Hemisphere(), angles.VerticalAngle);

                // Update vertical face state
                var  angleVA = angles.VerticalAngle;
                // Face is decided from the offset-adjusted vertical angle after Positive().
                // Example: 1.5 rad gives Face1 and 4.5 rad gives Face2, because π is the split.
                var  va      = angleVA.Positive();
                bool isFaceLeft = va < Math.PI;
                // A NaN previous value, set by StartStreaming, makes the first event send the
                // current face to the listeners; after that, only a crossing of π does.
                if (Angle.IsNaN(_previousVerticalAngle))
                    lock (_faceStateEvents)
                        _faceStateEvents.ToArray().ParallelForEach(isFaceLeft ? FaceState.Face1 : FaceState.Face2);
                else if (_previousVerticalAngle < Math.PI != isFaceLeft)
                    lock (_faceStateEvents)
                        _faceStateEvents.ParallelForEach(isFaceLeft ? FaceState.Face1 : FaceState.Face2);
                // Kept even when not streaming, so face changes are still detected between
                // streaming sessions.
                _previousVerticalAngle = va;

                // Check state
                if (StreamingState != StreamingState.Streaming)
                    return;

                // Intercepter
                angles = DataIntercepter.Resolve<Angles>(angles);

                // Listeners are called under the list lock, so a listener that registers or
                // unregisters from another thread waits until the notification finishes.
                lock (_idleAnglesEvents)
                    _idleAnglesEvents.ParallelForEach(angles);
            } finally {
                // Unlock data
                SimpleMutex.Release(_internalLock);
            }
        }

        /// <summary>
        /// Skips duplicates, so consecutive calls with the same state send nothing; listeners are
        /// called over a copy of the list.
        /// </summary>
        private void NotifyStreamingState(StreamingState streamingState) {
            if (StreamingState == streamingState)
                return;
            StreamingState = streamingState;

            Log.Write(LogLevel.Trace, $"State changed : AngleStreaming = {StreamingState}.");

            lock (_streamingStateEvents)
                _streamingStateEvents.ToArray().ParallelForEach(StreamingState);
        }

        #endregion

        #region External event

        /// <summary>
        /// A duplicate listener is not added again but still receives the replay. When not
        /// streaming and a raw reading exists, the listener is invoked synchronously, under the
        /// lock, with the shifted angles.
        /// </summary>
        public void RegisterEvent(Action<Angles> eventAction) {
            if (Disposed)
                return;

            lock(_idleAnglesEvents) {
                if (!_idleAnglesEvents.Contains(eventAction))
                    _idleAnglesEvents.Add(eventAction);

                // Check last raw idle angles existed and thread state was not started
                if (_lastAngles != null && StreamingState != StreamingState.Streaming) {
                    // Store origin angle
                    var originHorizontal = _lastAngles.HorizontalAngle;
                    var originVertical   = _lastAngles.VerticalAngle;

                    // Update final angle to store
                    var offset = InternalData.GetAngleOffset(_model, _serial);
                    var angles = new Angles(originHorizontal + offset, originVertical);
                    angles = new Angles(angles.HorizontalAngle.Hemisphere(), angles.VerticalAngle);

                    // Intercepter
                    angles = DataIntercepter.Resolve<Angles>(angles);

                    // While streaming there is no replay; the next idle event delivers angles to
                    // the new listener.
                    eventAction.Invoke(angles);
                }
            }
        }

        /// <summary>
        /// Ignored after disposal, when the list has already been cleared.
        /// </summary>
        public void UnregisterEvent(Action<Angles> eventAction) {
            if (Disposed)
                return;

            lock (_idleAnglesEvents) {
                if (_idleAnglesEvents.Contains(eventAction))
                    _idleAnglesEvents.Remove(eventAction);
            }
        }

        /// <summary>
        /// A new listener receives the current state on the thread pool unless doInitNotify is
        /// false; a duplicate registration suppresses that initial call.
        /// </summary>
        public void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true) {
            if (Disposed)
                return;

            lock (_streamingStateEvents) {
                if (!_streamingStateEvents.Contains(eventAction))
                    _streamingStateEvents.Add(eventAction);
                else
                    doInitNotify = false;
            }

            if (doInitNotify)
                Task.Run(() => {
                    eventAction?.Invoke(StreamingState);
                });
        }

        public void UnregisterEvent(Action<StreamingState> eventAction) {
            if (Disposed)
                return;

            lock (_streamingStateEvents) {
                if (_streamingStateEvents.Contains(eventAction))
                    _streamingStateEvents.Remove(eventAction);
            }
        }

        /// <summary>
        /// The initial face is computed from GetCurrentAngles on the thread pool, compared with π
        /// directly, unlike the Positive() step in OnIdleAnglesChanged.
        /// </summary>
        public void RegisterEvent(Action<FaceState> eventAction, bool doInitNotify = true) {
            if (Disposed)
                return;

            lock (_faceStateEvents) {
                if (!_faceStateEvents.Contains(eventAction))
                    _faceStateEvents.Add(eventAction);
                else
                    doInitNotify = false;
            }

            if (doInitNotify)
                Task.Run(() => {
                    var angles    = GetCurrentAngles();
                    var va        = angles.VerticalAngle;
                    var isFaceLeft = va < Math.PI;
                    eventAction?.Invoke(isFaceLeft ? FaceState.Face1 : FaceState.Face2);
                });
        }

        /// <summary>
        /// Ignored after disposal; otherwise removes the listener only if it is present.
        /// </summary>
        public void UnregisterEvent(Action<FaceState> eventAction) {
            if (Disposed)
                return;

            lock (_faceStateEvents) {
                if (_faceStateEvents.Contains(eventAction))
                    _faceStateEvents.Remove(eventAction);
            }
        }

        #endregion
    }
}
