/*
 * Controls one controller's servo focus, using the advanced servo-focus interface when the sensor
 * supports it and the basic one otherwise. `SetFocusDistance` moves the focus in the background.
 * `Autofocus` takes a measurement with the controller's measurement unit and focuses to each valid
 * distance passed to the measurement callback. For that measurement it switches a locked prism
 * target to direct reflex and disables an enabled tilt compensator, then restores both. A static
 * per-controller flag, readable through `IsBusy`, marks a running autofocus, and autofocus state
 * changes go to registered handlers. Hardware calls run under the controller's semaphore.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit.Measurement;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.InstrumentControl.Unit.Tilt;
using GARTEBEX.Model.Raw;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced;

namespace GARTEBEX.InstrumentControl.Unit.Focus
{
    public sealed class BrimetoFocusUnitControl : BaseBrimetoInterfaceUnitControl, IFocusUnitControl
    {
        // ------------
        // Private      
        private static readonly Dictionary<string, bool> BusyStateMap = new Dictionary<string, bool>();
        private static readonly object Lockobject = new object();        
       
        
        //==========
        // Constant
        //==========
        // Exceptions
        private const string AlreadyDisposed = @"'Focus' unit is already disposed.";
        private const string InstrumentIsNotActive = @"Instrument is not active. (@ 'Focus' unit)";
        private const string OutOfRangeParameter = @"The parameter is out of range.";

        //============
        // Properties
        //============
        // Private  
        private ISsiServoFocus _ssiServoFocus;
        private ISsiServoFocusAdvanced _ssiServoFocusAdvanced;
        
        // Interface(IFocusUnitControl)
        public string ControllerId { get; }
        public UnitType UnitType => UnitType.Focus;
        /// <summary>
        /// Changed only through `NotifyAutofocusState`.
        /// </summary>
        public AutofocusState AutofocusState { get; private set; }  
        public bool Disposed { get; private set; }
        
        
        //=======
        // Event
        //=======        
        private readonly List<Action<AutofocusState>> _autofocusStateEvents = new List<Action<AutofocusState>>();


        private BrimetoFocusUnitControl() { }

        /// <summary>
        /// Adds a busy entry only when the id has none, so a second instance for the same
        /// controller keeps the existing flag. Each focus interface is taken only if the sensor
        /// supports it.
        /// </summary>
        internal BrimetoFocusUnitControl(ISensor sensor, string controllerId)
        {
            this.ControllerId = controllerId;

            lock (Lockobject)
            {
                if (!BusyStateMap.ContainsKey(controllerId))
                {
                    BusyStateMap.Add(controllerId, false);
                }
            }
            
            if (sensor.IsSupported<ISsiServoFocus>())
            {
                _ssiServoFocus = sensor.GetInterface<ISsiServoFocus>();
            }

            if (sensor.IsSupported<ISsiServoFocusAdvanced>())
            {
                _ssiServoFocusAdvanced = sensor.GetInterface<ISsiServoFocusAdvanced>();
            }            
        }


        /// <summary>
        /// Schedules `Dispose(false)`, which does nothing in this class.
        /// </summary>
        ~BrimetoFocusUnitControl()
        {
            TaskPool.Run(() =>
            {
                Dispose(false);
            });
        }

        /// <summary>
        /// Returns at once because disposal runs on `TaskPool`.
        /// </summary>
        public void Dispose()
        {
            TaskPool.Run(() =>
            {
                Dispose(true);
            });
        }

        /// <summary>
        /// `Disposed` is set first, so `DisposedCheck` refuses new calls. It then awaits a check on
        /// `AutofocusState`, bounded by `StateChangeTimeout`, before clearing handlers, interfaces
        /// and the busy entry. Being async void and started through `TaskPool`, its end cannot be
        /// awaited by callers.
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed)
                {
                    return; // return if already disposed.
                }

                Disposed = true;                

                await TaskExtensions.WaitInTimeout(() => AutofocusState != AutofocusState.NotRunning, BrimetoDriver.StateChangeTimeout);
                
                lock (_autofocusStateEvents)
                {
                    _autofocusStateEvents.Clear();
                }
                
                _ssiServoFocus = null;
                _ssiServoFocusAdvanced = null;
                
                BrimetoInstrumentControl.RemoveUnit(this);

                lock (Lockobject)
                {
                    if (BusyStateMap.ContainsKey(ControllerId))
                    {
                        BusyStateMap.Remove(ControllerId);
                    }
                }
                Log.Write(LogLevel.Trace, @"Focus's unit control disposed.");
            }
        }                

        /// <summary>
        /// Returns true only when the unit is not disposed and the instrument is active, logging a
        /// warning on each refusal.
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

        //=================
        // Interface(IFocusUnitControl)

        public void SetFocusDistance(Distance focusDistance)
        {
            // Only this check runs on the caller's thread and may throw. The rest runs on
            // `TaskPool`, so the call returns before the focus moves and any later failure is only
            // logged.
            if (focusDistance < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(focusDistance), OutOfRangeParameter);
            }

            TaskPool.Run(() =>
            {
                // If the controller semaphore cannot be taken, the request is dropped silently.
                if (!SemaphoreExtensions.Wait(this.ControllerId))
                {
                    return;                   
                }
                
                try
                {
                    if (DisposedCheck() == false)
                    {
                        return;                       
                    }

                    Log.Write(LogLevel.Debug, $@"IFocusUnitControl::SetFocusDistance() distance='{focusDistance.Comp} m'");
  
                    // The advanced path reads the current distance parameter, changes its meters
                    // value and writes it back. If neither interface was obtained, the basic call
                    // throws inside the `try` and is logged.
                    if (_ssiServoFocusAdvanced != null)
                    {
                        var parameter = _ssiServoFocusAdvanced.GetParameter(ServoFocusParameterType.DistanceMeters) as IServoFocusAdvancedParameterDistanceMeters;
                        parameter.DistanceMeters = (double)focusDistance;
                        _ssiServoFocusAdvanced.SetParameter(parameter);
                    }
                    else
                    {
                        _ssiServoFocus.SetFocusDistance((double)focusDistance);
                    }
                    Log.Write(LogLevel.Debug, $@"Set focus distance successfully.");
                }
                catch (Exception exception)
                {
                    Log.Write(LogLevel.Error, @"Failed to set focus distance.", exception);
                }
                finally
                {
                    this.ControllerId.Release();
                }
            });            
        }

        public bool Autofocus(int timeout = 1000, bool allowTargetChange = true)
        {
            // Blocks the caller, holding the controller semaphore for the whole procedure
            // including the measurement. Returns true only when the measurement produced a non-NaN
            // distance.
            if (!ControllerId.Wait())
            {
                return false;
            }

            // Temporary measure to bypass error of G1
            bool allowSetTarget = false;   
            bool enabledTiltCompensator = false;

            BrimetoTargetUnitControl targetUnit = null;
            BrimetoTiltUnitControl tiltUnit = null;
            ITarget prevTarget = null;      
            string prevTargetId = null;

            // Stays NaN on every early return and on an exception, so all those paths report
            // false.
            Distance focusDistance = Distance.NaN;  
            
            try
            {
                if (DisposedCheck() == false)
                {
                    return false;
                }

                // Written under Lockobject, like IsBusy and the constructor.
                lock (Lockobject)
                {
                    if (BusyStateMap.ContainsKey(ControllerId))
                    {
                        BusyStateMap[ControllerId] = true;
                    }
                }

                // `Find` yields null when the controller is no longer managed; the next call then
                // throws and is caught below, returning false.
                var controlInstrument = InstrumentManagement.ManagedControllers.Find(x => x.Id == ControllerId);              
                if (!controlInstrument.GetUnitControl(UnitType.Measurement,
                    out BrimetoMeasurementUnitControl measurementUnit))
                {
                    return false;
                }

                if (!controlInstrument.GetUnitControl(UnitType.Target,
                    out targetUnit))
                {
                    return false;
                }             
               
                Log.Write(LogLevel.Debug, $@"IFocusUnitControl::Autofocus()");
                // An early return before this point leaves the state `NotRunning`, so the
                // `finally`'s notify changes nothing; after it, every exit notifies `NotRunning`.
                NotifyAutofocusState(AutofocusState.Running);

                // ========================
                // Temporary measure for G2
                // ========================
                prevTargetId = Misc.CreateGuid();
                // One fresh id is passed to the target switch, to `Shot` and to the restore.
                prevTarget = targetUnit.CurrentTarget;
                // Only a locked prism target is swapped. E.g. a locked prism with
                // `allowTargetChange` false returns false before any measurement.
                if (prevTarget is IPrismTarget prism)
                {
                    // ==========================
                    // Temporary measure for G1
                    // Must use the direct reflex 
                    // ==========================

                    if (prism.TargetlockState == TargetlockState.Locked)
                    {
                        if (allowTargetChange == false)
                        {
                            return false;
                        }

                        // If the switch fails, `allowSetTarget` stays false, so the `finally`
                        // restores no target.
                        if (targetUnit.SetTarget(targetUnit.CreateDirectReflexTarget(), prevTargetId) == false)
                        {
                            return false;
                        }

                        allowSetTarget = true;
                    }
                }

                // ---------------------------------------------------
                // Temporary measure to bypass error G1 (Tilt exception)
                // ---------------------------------------------------
                if (controlInstrument.GetUnitControl(UnitType.Tilt, out tiltUnit)
                    && tiltUnit.HasCompensatorFeature())
                {
                    // Disabled only when the compensator is enabled and tilt is not in error; the
                    // flag makes the `finally` re-enable exactly what was disabled.
                    enabledTiltCompensator = tiltUnit.CompensatorState == CompensatorState.Enabled && tiltUnit.TiltState != TiltState.Error;
                    if (enabledTiltCompensator)
                    {
                        tiltUnit.SetCompensatorState(Misc.CreateGuid(), CompensatorState.Disabled);
                    }
                }

                // =================
                // Shot & SetFocus
                // ================= 
                focusDistance = measurementUnit.Shot(prevTargetId, distance =>
                {
                    // A NaN distance is skipped. For a valid one, the callback returns only after
                    // the focus move for that distance has ended.
                    if (Distance.IsNaN(distance) == false)
                    {
                        // A per-call mutex id. The first `Wait` takes it, the completion callback
                        // releases it, and the second `Wait` blocks until that release, whether
                        // the move succeeded or failed; `Remove` then discards the id.
                        string semaphoreId = Misc.CreateGuid();
                        SimpleMutex.Wait(semaphoreId);

                        Log.Write(LogLevel.Debug, $@"Autofocus: distance='{distance.Comp} m'");
                        
                        if (_ssiServoFocusAdvanced != null)
                        {
                            var parameter = _ssiServoFocusAdvanced.GetParameter(ServoFocusParameterType.DistanceMeters) as IServoFocusAdvancedParameterDistanceMeters;
                            parameter.DistanceMeters = (double)distance;
                            _ssiServoFocusAdvanced.BeginSetParameter(parameter, ar =>
                            {
                                try
                                {
                                    _ssiServoFocusAdvanced.EndSetParameter(ar);
                                }
                                catch (Exception exception)
                                {
                                    Log.Write(LogLevel.Error, "Failed to set focus in 'autofocus' procedure.", exception);
                                }
                                finally
                                {
                                    // 포커스 완료까지 대기.
                                    SimpleMutex.Release(semaphoreId, 0);
                                }
                            });
                        }
                        else
                        {
                            _ssiServoFocus.BeginSetFocusDistance((double)distance, ar =>
                            {
                                try
                                {
                                    _ssiServoFocus.EndSetFocusDistance(ar);
                                }
                                catch (Exception exception)
                                {
                                    Log.Write(LogLevel.Error, "Failed to set focus in 'autofocus' procedure.", exception);
                                }
                                finally
                                {
                                    // 포커스 완료까지 대기.
                                    SimpleMutex.Release(semaphoreId, 0);
                                }
                            });
                        }
                        // 포커스 완료까지 대기.
                        SimpleMutex.Wait(semaphoreId);
                        SimpleMutex.Remove(semaphoreId);
                    }
                }, timeout);
                
            }
            catch (Exception exception)
            {
                // Any exception, including one from the measurement, reports false after the
                // `finally` has restored state.
                Log.Write(LogLevel.Error, @"Failed to autofocus procedure.", exception);
                return false;
            }
            finally
            {
                // -------------------------------------
                // Restore the tilt compensator
                // -------------------------------------
                if (enabledTiltCompensator)
                {
                    // Runs on every exit, because every return sits inside the `try`; the tilt
                    // compensator is restored before the target.
                    tiltUnit.SetCompensatorState(Misc.CreateGuid(), CompensatorState.Enabled);
                }
                
                // --------------------
                // Restore previous target
                // --------------------
                if (allowSetTarget == true)
                {
                    if (targetUnit != null)
                    {
                        targetUnit.SetTarget(prevTarget, prevTargetId);
                    }
                }

                // Cleared under the same lock it was set under; a missing entry (after dispose) is
                // skipped.
                lock (Lockobject)
                {
                    if (BusyStateMap.ContainsKey(ControllerId))
                    {
                        BusyStateMap[ControllerId] = false;
                    }
                }
                
                NotifyAutofocusState(AutofocusState.NotRunning);
                
                // Notify derived classes (Compatible version 1.04)
                if (targetUnit != null)
                {
                    // Called whenever a target unit was obtained, even if the target was not
                    // changed.
                    targetUnit.NotifyTargetForce();
                }
                
                // Released last, after all restoring, so no other call on this controller sees the
                // temporary target or compensator state.
                ControllerId.Release();
            }

            if (Distance.IsNaN(focusDistance)) 
            {                      
                Log.Write(LogLevel.Warning, $@"Failed to autofocus procedure.");
            }
            else
            {
                Log.Write(LogLevel.Debug, $@"Autofocus procedure successfully.");
            }

            return !Distance.IsNaN(focusDistance);
        }

        /// <summary>
        /// Runs the blocking `Autofocus` on the thread pool, with the same result.
        /// </summary>
        public async Task<bool> AutofocusAsync(int timeout = 1000, bool allowTargetChange = true)
        {
            return await Task.Run(() =>
            {
                return Autofocus(timeout, allowTargetChange);
            });
        }


        // --------------------------------
        // Temporary measure
        // --------------------------------
        internal static bool IsBusy(string id)
        {
            // Returns false for unknown ids, including after the unit is disposed.
            lock (Lockobject)
            {
                if (BusyStateMap.ContainsKey(id))
                {
                    return BusyStateMap[id];
                }
            }
            return false;
        }

        private void NotifyAutofocusState(AutofocusState autofocusState)
        {
            // Equal states are skipped, so handlers hear each change once.
            if (AutofocusState == autofocusState)
            {
                return;
            }

            Log.Write(LogLevel.Debug, $@"State changed : Autofocus = {autofocusState}.");

            AutofocusState = autofocusState;

            lock (_autofocusStateEvents)
            {
                _autofocusStateEvents.ParallelForEach(AutofocusState);
            }
        }

        /// <summary>
        /// Ignored after disposal. A handler that is already registered is not added twice and gets
        /// no initial call. A new handler gets the current state on a task.
        /// </summary>
        public void RegisterEvent(Action<AutofocusState> eventAction, bool doInitNotify = true)
        {
            if (Disposed)
            {
                return;
            }

            lock (_autofocusStateEvents)
            {
                if (_autofocusStateEvents.Contains(eventAction) == false)
                {
                    _autofocusStateEvents.Add(eventAction);
                }
                else
                {
                    doInitNotify = false;
                }
            }

            if (doInitNotify)
            {
                Task.Run(() => eventAction?.Invoke(AutofocusState));
            }
        }

        /// <summary>
        /// Ignored after disposal, by which time the list has been cleared; removing an unknown
        /// handler does nothing.
        /// </summary>
        public void UnregisterEvent(Action<AutofocusState> eventAction)
        {
            if (Disposed)
            {
                return;
            }

            lock (_autofocusStateEvents)
            {
                if (_autofocusStateEvents.Contains(eventAction))
                {
                    _autofocusStateEvents.Remove(eventAction);
                }
            }
        }
    }
}
