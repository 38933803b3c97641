/*
 * Wraps an instrument sensor's target, search and target-aiming interfaces as one target unit per
 * controller. The unit creates wrapped targets for the kinds the instrument reports as supported,
 * sets the active target, runs and cancels a relative-angle search, and sets the lost-target
 * follow time. Calls that change instrument state take a SemaphoreExtensions key, usually
 * ControllerId. The instrument's Begin/End calls are made blocking: the completion callback
 * releases a key that the caller waits on a second time. Two static dictionaries keyed by
 * controller id hold the last wrapped target and the last target kind set. ToNotifyTarget uses
 * them, together with the in-flight request, to turn instrument target changes into wrappers,
 * which are passed to listeners along with search-state changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Focus;
using GARTEBEX.Model.Raw;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.TargetAiming;
using TorvaDor.Interfaces.TotalStation.Targets;
using ISearchParameterRelativeAngles = TorvaDor.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles;
using ITargetAimingParameterLostTargetFollowTime = TorvaDor.Interfaces.TotalStation.TargetAiming.ITargetAimingParameterLostTargetFollowTime;
using OperationCanceledException = TorvaDor.OperationCanceledException;
using TargetType = GARTEBEX.DataStore.Entity.Survey.TargetType;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    /// <summary>
    /// Implements ITargetUnitControl over the TorvaDor target interfaces. Instances are built
    /// through the internal constructor with a sensor and a controller id, and are removed from
    /// BrimetoInstrumentControl when disposed.
    /// </summary>
    public sealed class BrimetoTargetUnitControl : BaseBrimetoInterfaceUnitControl, ITargetUnitControl
    {
        #region Constructor

        /// <summary>
        /// Parameterless construction leaves every instrument interface null and ControllerId
        /// unset, so the unit cannot reach an instrument.
        /// </summary>
        private BrimetoTargetUnitControl()
        {
        }

        internal BrimetoTargetUnitControl(ISensor sensor, string controllerId)
        {
            // ControllerId keys the static dictionaries and the semaphore used by every instrument
            // call, so it must be set before any other member is used.
            ControllerId = controllerId;

            // Any interface the sensor does not offer stays null and its events are not attached.
            this._ssiTargets = sensor.GetInterface<ISsiTargets>();
            if (this._ssiTargets != null)
            {
                // Removing the handler before adding it leaves at most one subscription of this
                // instance's handler on the instrument event.
                this._ssiTargets.TargetChanged -= this.OnTargetChanged;
                this._ssiTargets.TargetChanged += this.OnTargetChanged;
            }

            this._ssiSearch = sensor.GetInterface<ISsiSearch>();
            if (this._ssiSearch != null)
            {
                this._ssiSearch.SearchStateChanged -= this.OnSearchStateChanged;
                this._ssiSearch.SearchStateChanged += this.OnSearchStateChanged;
            }

            // This stays null on instruments without target aiming; CheckLostTargetFollowSupported
            // reports support from that null test alone.
            this._ssiTargetAiming = sensor.GetInterface<ISsiTargetAimingBeta>();
        }

        /// <summary>
        /// Dispose(false) returns at once, so the finalizer path releases nothing; events are
        /// detached and the unit is removed only through Dispose().
        /// </summary>
        ~BrimetoTargetUnitControl() =>
            TaskPool.Run(() => this.Dispose(false));

        #endregion
        #region Member Variables

        /// <summary>
        /// Shared by all instances and keyed by ControllerId, so a unit created later for the same
        /// controller sees the wrapper stored by an earlier one. Written under its own lock by
        /// CurrentTarget and OnTargetChanged.
        /// </summary>
        public static readonly Dictionary<string, ITarget> ManagedTargets = new Dictionary<string, ITarget>();
        /// <summary>
        /// Records the application-level kind of the last target that the instrument accepted for
        /// each controller. Several kinds share one instrument core type, so ToNotifyTarget reads
        /// this to pick the wrapper when no set is in progress.
        /// </summary>
        public static readonly Dictionary<string, TargetType> ToNotifyTargets = new Dictionary<string, TargetType>();

        private const string AlreadyDisposed = "'Target' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Target' unit)";
        private const string InvalidTargetType = "Invalid target type was specified.";
        private const string NullTarget = "The target is not allowed NULL.";
        private const string NullOrNaNParameter = "The parameter is not allowed NULL or NaN.";
        private const string NaNParameter = "The parameter is not allowed NaN.";
        private const string OutOfRangeParameter = "The parameter is out of range.";
        private const string NotSupportedLostTargetFollow = "Lost target's follow is not supported.";
        private const string NotSupportSearch = "Current target is not support search.";
        private const string TargetlockOff = "Current target's is not set target lock on.";

        /// <summary>
        /// Listener lists are locked during every change and every notification, so registration
        /// waits while a notification is being sent.
        /// </summary>
        private readonly List<Action<ITarget>> _targetEvents = new List<Action<ITarget>>();
        private readonly List<Action<SearchState>> _searchStateEvents = new List<Action<SearchState>>();

        private ISsiTargets _ssiTargets;
        private ISsiSearch _ssiSearch;
        private ISsiTargetAimingBeta _ssiTargetAiming;
        /// <summary>
        /// True only while SetTarget is between its state setup and its finally block. While it is
        /// true, ToNotifyTarget takes the kind from _changingTarget, and NotifyTarget drops changes
        /// of any other kind.
        /// </summary>
        private bool _targetChanging;
        /// <summary>
        /// Doubles as the one-retry flag: OnBeginSetTargetCompleted clears it before resending, so
        /// a second failure is not retried.
        /// </summary>
        private TorvaDor.Interfaces.TotalStation.Targets.ITarget _changingTargetCore;
        /// <summary>
        /// Not cleared after SetTarget returns. Later ToNotifyTarget calls still copy TargetId and
        /// Mode from it when its type matches.
        /// </summary>
        private ITarget _changingTarget;
        /// <summary>
        /// Written by OnBeginSetTargetCompleted on the callback thread and read by SetTarget after
        /// its second wait on the per-call key.
        /// </summary>
        private bool _success;

        #endregion
        #region Properties

        public string ControllerId { get; }

        public UnitType UnitType => UnitType.Target;

        public ITarget CurrentTarget
        {
            // The entry is filled lazily on the first read. A null from GetCurrentTarget is stored
            // too and remains until OnTargetChanged replaces it.
            get
            {
                lock (ManagedTargets)
                {
                    if (!ManagedTargets.ContainsKey(this.ControllerId))
                    {
                        // With no entry yet, a disposed or inactive unit returns null instead of
                        // querying the instrument. Once an entry exists, it is returned even after
                        // disposal.
                        if (this.DisposedCheck() == false)
                        {
                            return null;
                        }

                        ManagedTargets.Add(this.ControllerId, this.GetCurrentTarget());
                    }
                }

                // Read outside the lock; entries are only added or replaced, so the key found or
                // added above remains present.
                return ManagedTargets[this.ControllerId];
            }
        }

        /// <summary>
        /// Set only by NotifySearchState, from instrument search-state events.
        /// </summary>
        public SearchState SearchState { get; private set; }

        public bool Disposed { get; private set; }

        #endregion
        #region General

        /// <summary>
        /// The work goes through TaskPool.Run. Dispose(true) is async void, so nothing here waits
        /// past its first await, and the caller can return before listeners and events are
        /// detached.
        /// </summary>
        public void Dispose() =>
            TaskPool.Run(() => this.Dispose(true));

        /// <summary>
        /// Order matters. Disposed is set first, so DisposedCheck fails from then on. Because of
        /// that, the search stop and the laser reset below pass disposing true to skip the check.
        /// Events are detached only after those calls, so their instrument callbacks are still
        /// handled.
        /// </summary>
        private async void Dispose(bool disposing)
        {
            if (disposing == false)
            {
                return;
            }

            // A second Dispose call returns here, so detaching and RemoveUnit run once per
            // instance.
            if (this.Disposed)
            {
                return;
            }

            this.Disposed = true;

            if (this.SearchState == SearchState.Searching)
            {
                this.StopSearch(true);
            }

            // WaitInTimeout evaluates this lambda repeatedly, so it sees SearchState as updated by
            // OnSearchStateChanged. The wait is bounded by BrimetoDriver.StateChangeTimeout.
            Func<bool> isSearchingCheck = () => this.SearchState != SearchState.NotSearching;

            await TaskExtensions.WaitInTimeout(isSearchingCheck, BrimetoDriver.StateChangeTimeout);

            // After clearing, no listener is told about the laser change below or any later event.
            lock (this._targetEvents)
            {
                this._targetEvents.Clear();
            }

            lock (this._searchStateEvents)
            {
                this._searchStateEvents.Clear();
            }

            // Disposed is already true, so CurrentTarget yields a target here only if the entry
            // was filled before disposal. Otherwise the laser is left as it is.
            if (this.CurrentTarget is IDirectReflexTarget reflexTarget)
            {
                if (reflexTarget.UseLaser)
                {
                    reflexTarget.UseLaser = false;

                    // Sends the changed target back to the instrument with the normal controller
                    // key. Passing true skips the DisposedCheck that would now fail.
                    this.SetTarget(reflexTarget, this.ControllerId, true);
                }
            }

            if (this._ssiTargets != null)
            {
                this._ssiTargets.TargetChanged -= this.OnTargetChanged;
            }

            // Fields are nulled after the handlers are removed. Any later call that reaches these
            // interfaces without a DisposedCheck gets a NullReferenceException, which the callers'
            // catch blocks log.
            this._ssiTargets = null;

            if (this._ssiSearch != null)
            {
                this._ssiSearch.SearchStateChanged -= this.OnSearchStateChanged;
            }

            this._ssiSearch = null;
            this._ssiTargetAiming = null;

            BrimetoInstrumentControl.RemoveUnit(this);

            Log.Write(LogLevel.Debug, "Target's unit control disposed.");
        }

        /// <summary>
        /// Gate used by most public calls: it logs a warning and returns false when the unit is
        /// disposed or the base class reports the instrument inactive.
        /// </summary>
        private bool DisposedCheck()
        {
            if (this.Disposed)
            {
                Log.Write(LogLevel.Warning, AlreadyDisposed);

                return false;
            }

            if (this.IsActive == false)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);

                return false;
            }

            return true;
        }

        #endregion
        #region Create Target

        /// <summary>
        /// Returns null when the instrument supports neither direct reflex type. The
        /// ReflectorLess2 core is preferred when available.
        /// </summary>
        public IDirectReflexTarget CreateDirectReflexTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            TorvaDor.Interfaces.TotalStation.Targets.IDirectReflexTarget targetCore;

            // ReflectorLess2 is tried first, so an instrument that supports both kinds always gets
            // a ReflectorLess2 core.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess2))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess2) as TorvaDor.Interfaces.TotalStation.Targets.IDirectReflexTarget;
            }
            else if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess) as TorvaDor.Interfaces.TotalStation.Targets.IDirectReflexTarget;
            }
            else
            {
                return null;
            }

            return new BrimetoDirectReflexTarget(targetCore);
        }

        public IPrismTarget CreatePrismTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget targetCore;

            // Prism2 is preferred over Prism. A Prism2 core is put in Standard working mode when
            // the core supports it and in Surveying mode otherwise.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism2))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism2) as IPrismAdvancedTarget;

                // This test is false when CreateTarget returned a core that is not
                // IPrismAdvancedTarget, since the cast above then yields null; no working mode is
                // set in that case.
                if (targetCore is IPrismAdvancedTarget prismTarget)
                {
                    prismTarget.WorkingMode = prismTarget.IsSupported(WorkingMode.Standard)
                        ? WorkingMode.Standard
                        : WorkingMode.Surveying;
                }
            }
            else if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism) as TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget;
            }
            else
            {
                return null;
            }

            return new BrimetoPrismTarget(targetCore);
        }

        public IBrimeto360Target CreateBrimeto360Target()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            IBrimeto360PassiveTarget targetCore;

            // Returns null unless the instrument supports the passive 360 type; this method never
            // tries the active type.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive) as IBrimeto360PassiveTarget;

                if (targetCore is IPrismAdvancedTarget advancedTarget)
                {
                    advancedTarget.WorkingMode = advancedTarget.IsSupported(WorkingMode.Standard) ? WorkingMode.Standard : WorkingMode.Surveying;
                }
            }
            else
            {
                return null;
            }

            return new Brimeto360Target(targetCore);
        }

        public IBrimeto360ActiveTarget CreateBrimeto360ActiveTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360Target targetCore;

            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Active))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Active) as TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360Target;

                if (targetCore is IPrismAdvancedTarget advancedTarget)
                {
                    advancedTarget.WorkingMode = advancedTarget.IsSupported(WorkingMode.Standard) ? WorkingMode.Standard : WorkingMode.Surveying;
                }
            }
            else
            {
                return null;
            }

            // Active and finelock wrappers also receive _ssiTargets, unlike the passive prism, 360
            // and MultiTrack wrappers.
            return new Brimeto360ActiveTarget(targetCore, this._ssiTargets);
        }

        /// <summary>
        /// A 360 finelock target uses a passive 360 core. It needs both Brimeto360Passive and
        /// PrismFinelock support.
        /// </summary>
        public IBrimeto360FinelockTarget CreateBrimeto360FinelockTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            IBrimeto360PassiveTarget targetCore;

            // Both checks must pass, matching CheckSupported for Brimeto360Finelock. The core is a
            // passive one with no working mode set; the finelock behaviour comes from the wrapper.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive) && this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive) as IBrimeto360PassiveTarget;
            }
            else
            {
                return null;
            }

            return new Brimeto360FinelockTarget(targetCore, this._ssiTargets);
        }


        public IBrimetoMultiTrackTarget CreateBrimetoMultiTrackTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            IBrimetoMultiTrackPassiveTarget targetCore;

            // Same shape as the 360 factory: a single supported type, and Standard working mode
            // when available, else Surveying.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive) as IBrimetoMultiTrackPassiveTarget;

                if (targetCore is IPrismAdvancedTarget advancedTarget)
                {
                    advancedTarget.WorkingMode = advancedTarget.IsSupported(WorkingMode.Standard) ? WorkingMode.Standard : WorkingMode.Surveying;
                }
            }
            else
            {
                return null;
            }

            return new BrimetoMultiTrackTarget(targetCore);
        }

        public IBrimetoMultiTrackActiveTarget CreateBrimetoMultiTrackActiveTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            TorvaDor.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget targetCore;

            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackActive))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackActive) as TorvaDor.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget;

                if (targetCore is IPrismAdvancedTarget advancedTarget)
                {
                    advancedTarget.WorkingMode = advancedTarget.IsSupported(WorkingMode.Standard) ? WorkingMode.Standard : WorkingMode.Surveying;
                }
            }
            else
            {
                return null;
            }

            return new BrimetoMultiTrackActiveTarget(targetCore, this._ssiTargets);
        }

        /// <summary>
        /// A MultiTrack finelock target uses a passive MultiTrack core. It needs both
        /// BrimetoMultiTrackPassive and PrismFinelock support.
        /// </summary>
        public IBrimetoMultiTrackFinelockTarget CreateBrimetoMultiTrackFinelockTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            IBrimetoMultiTrackPassiveTarget targetCore;

            // Mirrors the 360 finelock factory: a passive MultiTrack core, created only when
            // PrismFinelock is also supported.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive) && this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive) as IBrimetoMultiTrackPassiveTarget;
            }
            else
            {
                return null;
            }

            return new BrimetoMultiTrackFinelockTarget(targetCore, this._ssiTargets);
        }

        public IPrismFinelockTarget CreatePrismFinelockTarget()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget targetCore;

            // No working mode is set on a finelock core, unlike the prism and 360 cores.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock) as TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget;
            }
            else
            {
                return null;
            }

            return new BrimetoPrismFinelockTarget(targetCore, this._ssiTargets);
        }

        public IBrimetoActiveTrack360Target CreateBrimetoActiveTrack360Target()
        {
            if (this.DisposedCheck() == false)
            {
                return null;
            }

            TorvaDor.Interfaces.TotalStation.Targets.IBrimetoActiveTrack360Target targetCore;

            // When supported, the core gets Standard working mode if available, otherwise
            // Surveying, and _ssiTargets is passed to the wrapper.
            if (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoActiveTrack360))
            {
                targetCore = this._ssiTargets.CreateTarget(TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoActiveTrack360) as TorvaDor.Interfaces.TotalStation.Targets.IBrimetoActiveTrack360Target;

                if (targetCore is IPrismAdvancedTarget advancedTarget)
                {
                    advancedTarget.WorkingMode = advancedTarget.IsSupported(WorkingMode.Standard) ? WorkingMode.Standard : WorkingMode.Surveying;
                }
            }
            else
            {
                return null;
            }

            return new BrimetoActiveTrack360Target(targetCore, this._ssiTargets);
        }

        #endregion
        #region Target

        /// <summary>
        /// The public path always uses ControllerId as the key, so it is serialised with searches
        /// and the lost-target follow time.
        /// </summary>
        public bool SetTarget(ITarget target)
        {
            return this.SetTarget(target, this.ControllerId, false);
        }

        /// <summary>
        /// Null is rejected before the key is taken, so the throw never leaves a key held. The
        /// disposing flag only skips DisposedCheck; the key is still taken.
        /// </summary>
        internal bool SetTarget(ITarget target, string mutexKey, bool disposing = false)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target), NullTarget);
            }

            // A false result means the key could not be taken. The method returns with
            // _changingTarget and _targetChanging untouched, and the finally below does not run.
            if (SemaphoreExtensions.Wait(mutexKey) == false)
            {
                return false;
            }

            // Each wrapper is unwrapped to its instrument core. An ITarget that is none of these
            // types leaves targetCore null, and that null is what BeginSetTarget receives.
            TorvaDor.Interfaces.TotalStation.Targets.ITarget targetCore = null;

            if (target is BrimetoPrismTarget prismTarget)
            {
                targetCore = prismTarget.GetTargetCore();
            }
            else if (target is Brimeto360Target brimeto360)
            {
                targetCore = brimeto360.GetTargetCore();
            }
            else if (target is Brimeto360ActiveTarget brimeto360Active)
            {
                targetCore = brimeto360Active.GetTargetCore();
            }
            else if (target is Brimeto360FinelockTarget brimeto360Finelock)
            {
                targetCore = brimeto360Finelock.GetTargetCore();
            }
            else if (target is BrimetoMultiTrackTarget brimetoMultiTrackPassive)
            {
                targetCore = brimetoMultiTrackPassive.GetTargetCore();
            }
            else if (target is BrimetoMultiTrackActiveTarget brimetoMultiTrackActive)
            {
                targetCore = brimetoMultiTrackActive.GetTargetCore();
            }
            else if (target is BrimetoMultiTrackFinelockTarget brimetoMultiTrackFinelock)
            {
                targetCore = brimetoMultiTrackFinelock.GetTargetCore();
            }
            else if (target is BrimetoPrismFinelockTarget prismFinelock)
            {
                targetCore = prismFinelock.GetTargetCore();
            }
            else if (target is BrimetoActiveTrack360Target brimetoActiveTrack360)
            {
                targetCore = brimetoActiveTrack360.GetTargetCore();
            }
            else if (target is BrimetoDirectReflexTarget directReflexWorld)
            {
                targetCore = directReflexWorld.GetTargetCore();
            }

            try
            {
                if (disposing == false)
                {
                    // The check runs inside the try, so its early return still passes through the
                    // finally and releases mutexKey.
                    if (this.DisposedCheck() == false)
                    {
                        return false;
                    }
                }

                Log.Write(LogLevel.Trace, $"ITargetUnitControl::SetTarget() {target}");

                // The supported-type listing is only logged and has its own catch, so a failure
                // there does not stop the target from being set.
                try
                {
                    string supportedTargetTypes = string
                        .Join(", ", this._ssiTargets.ListSupportedTargetTypes()).Trim();

                    Log.Write(LogLevel.Info, "Supported target types : " + supportedTargetTypes);
                }
                catch (Exception ex)
                {
                    Log.Write(LogLevel.Error, "ListSupportedTargetTypes()", ex);
                }

                // These are set before BeginSetTarget. Target-changed events raised while the
                // instrument applies the target are then resolved against the requested kind, and
                // events of other kinds are suppressed.
                this._targetChanging = true;

                this._changingTarget = target;
                this._changingTargetCore = targetCore;

                // A fresh key per call, passed to BeginSetTarget as its async state, so the
                // completion callback releases exactly this call's key.
                var internalKey = Misc.CreateGuid();

                // Takes the per-call key first. The callback's release is then what the second
                // Wait below depends on, which makes this method block until the set has finished,
                // including a retry.
                SemaphoreExtensions.Wait(internalKey);

                // Reset before the request so that a value left from an earlier call cannot be
                // returned.
                this._success = false;

                this._ssiTargets.BeginSetTarget(this._changingTargetCore, this.OnBeginSetTargetCompleted, internalKey);

                SemaphoreExtensions.Wait(internalKey, true);
                // Discards the per-call key's entry once the wait is over.
                SimpleMutex.Remove(internalKey);

                return this._success;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to set target.", ex);
            }
            finally
            {
                // Runs on every path after the key was taken, including the early return on a
                // failed DisposedCheck, so suppression of mismatched notifications ends here.
                this._targetChanging = false;

                SemaphoreExtensions.Release(mutexKey);
            }

            return false;
        }

        /// <summary>
        /// Runs the blocking SetTarget on a pool thread; the result is the same as the synchronous
        /// call.
        /// </summary>
        public async Task<bool> SetTargetAsync(ITarget target)
        {
            return await Task.Run(() => this.SetTarget(target));
        }

        public bool SetLostTargetFollowTime(double second)
        {
            // Checks only IsActive before the support test. After disposal _ssiTargetAiming is
            // null, so this method then throws InvalidOperationException rather than returning
            // false.
            if (this.IsActive == false)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);

                return false;
            }

            if (this.CheckLostTargetFollowSupported() == false)
            {
                throw new InvalidOperationException(NotSupportedLostTargetFollow);
            }

            // NaN is reported as ArgumentNullException, in the same way StartSearch reports NaN
            // angles.
            if (double.IsNaN(second))
            {
                throw new ArgumentNullException(nameof(second), NaNParameter);
            }

            if (SemaphoreExtensions.Wait(this.ControllerId) == false)
            {
                return false;
            }

            try
            {
                if (this.DisposedCheck() == false)
                {
                    return false;
                }

                // The parameter object comes from the instrument and carries the hardware limits
                // that are logged below.
                var targetAiming = this._ssiTargetAiming.CreateParameter(TargetAimingParameterType.LostTargetFollowTime) as ITargetAimingParameterLostTargetFollowTime;

                var hardwareMin = targetAiming.LostTargetFollowTimeMinimum;
                var hardwareMax = targetAiming.LostTargetFollowTimeMaximum;

                Log.Write(LogLevel.Trace, $"ITargetUnitControl::SetLostTargetFollowTime() time='{second} sec ({hardwareMin}~{hardwareMax})'");

                // Any exception from the setter becomes ArgumentOutOfRangeException. The outer
                // catch rethrows that type, so out-of-range values reach the caller as an
                // exception, while other failures are logged and give false.
                try
                {
                    targetAiming.LostTargetFollowTime = second;
                }
                catch
                {
                    throw new ArgumentOutOfRangeException(nameof(second), OutOfRangeParameter);
                }

                // The value takes effect on the instrument only with this call; setting the
                // property alone changes only the local parameter object.
                this._ssiTargetAiming.SetTargetAimingParameter(targetAiming);

                Log.Write(LogLevel.Trace, "Set lost target follow time successfully.");

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to lost target follow time.", ex);

                if (ex is ArgumentOutOfRangeException)
                {
                    throw;
                }
            }
            finally
            {
                SemaphoreExtensions.Release(this.ControllerId);
            }

            return false;
        }

        public async Task<bool> SetLostTargetFollowTimeAsync(double second)
        {
            return await Task.Run(() => this.SetLostTargetFollowTime(second));
        }

        public bool StartSearch(Angle horizontalAngle, Angle verticalAngle)
        {
            // Collects the names of NaN angles. With both NaN the parameter name is
            // "horizontalAngle|verticalAngle"; with only the vertical one it is "verticalAngle".
            var invalidParameters = string.Empty;

            if (Angle.IsNaN(horizontalAngle))
            {
                invalidParameters += "horizontalAngle";
            }

            if (Angle.IsNaN(verticalAngle))
            {
                invalidParameters += (string.IsNullOrEmpty(invalidParameters) ? "" : "|") + "verticalAngle";
            }

            if (string.IsNullOrEmpty(invalidParameters) == false)
            {
                throw new ArgumentNullException(invalidParameters, $"{NullOrNaNParameter} ({invalidParameters})");
            }

            // Searching needs a prism-family current target with target lock on. These checks run
            // before the controller key is taken, and CurrentTarget may query the instrument on
            // its first read.
            if (!(this.CurrentTarget is IPrismTarget prism))
            {
                throw new InvalidOperationException(NotSupportSearch);
            }

            if (prism.UseTargetlock == false)
            {
                throw new InvalidOperationException(TargetlockOff);
            }

            if (SemaphoreExtensions.Wait(this.ControllerId) == false)
            {
                return false;
            }

            try
            {
                if (this.DisposedCheck() == false)
                {
                    return false;
                }

                var searchParameter = this._ssiSearch.CreateParameter(SearchParameterType.RelativeAngles) as ISearchParameterRelativeAngles;
                // The same object under the base parameter type, which is what BeginSearch
                // accepts.
                TorvaDor.Interfaces.TotalStation.Search.ISearchParameter parameter = searchParameter;

                var hardwareMinHa = Angle.ToStringWithUnit(horizontalAngle.LocalUnitType, searchParameter.HorizontalAngleMinimum);
                var hardwareMaxHa = Angle.ToStringWithUnit(horizontalAngle.LocalUnitType, searchParameter.HorizontalAngleMaximum);
                var hardwareMinVa = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, searchParameter.VerticalAngleMinimum);
                var hardwareMaxVa = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, searchParameter.VerticalAngleMaximum);

                Log.Write(LogLevel.Trace,
                    $"ITargetUnitControl::StartSearch() ha='{horizontalAngle.ToStringWithUnit()} ({hardwareMinHa}~{hardwareMaxHa})'" +
                    $", va='{verticalAngle.ToStringWithUnit()} ({hardwareMinVa}~{hardwareMaxVa})'");

                // Returning inside the try still releases the key in finally, so a refused start
                // leaves no key held.
                if (this.SearchState == SearchState.Searching)
                {
                    Log.Write(LogLevel.Warning, $"Failed to start search. (already searching)");

                    return false;
                }

                // These conversions use Angle's explicit double conversion. The minimum and
                // maximum compared below are values reported by the instrument's parameter.
                double ha = (double)horizontalAngle;
                double va = (double)verticalAngle;

                // invalidParameters is empty here, since any earlier content would have thrown. It
                // is reused to name angles that the setter rejected.
                try
                {
                    searchParameter.HorizontalAngle = ha;
                }
                catch
                {
                    invalidParameters += "horizontalAngle";

                    // Out-of-range angles are clamped, not rejected. Example: if ha is below
                    // HorizontalAngleMinimum, the setter throws and the minimum is used, and a
                    // warning names horizontalAngle. If the setter throws for an in-range value,
                    // neither branch applies and the parameter keeps the value it was created
                    // with.
                    if (ha < searchParameter.HorizontalAngleMinimum)
                    {
                        searchParameter.HorizontalAngle = searchParameter.HorizontalAngleMinimum;
                    }

                    if (ha > searchParameter.HorizontalAngleMaximum)
                    {
                        searchParameter.HorizontalAngle = searchParameter.HorizontalAngleMaximum;
                    }
                }

                try
                {
                    searchParameter.VerticalAngle = va;
                }
                catch
                {
                    invalidParameters += (string.IsNullOrEmpty(invalidParameters) ? "" : "|") + "verticalAngle";

                    if (va < searchParameter.VerticalAngleMinimum)
                    {
                        searchParameter.VerticalAngle = searchParameter.VerticalAngleMinimum;
                    }

                    if (va > searchParameter.VerticalAngleMaximum)
                    {
                        searchParameter.VerticalAngle = searchParameter.VerticalAngleMaximum;
                    }
                }

                if (string.IsNullOrEmpty(invalidParameters) == false)
                {
                    Log.Write(LogLevel.Warning, $"OutOfRangeParameter. ({invalidParameters})");
                }

                // OnBeginSearchCompleted releases ControllerId when the search ends for any
                // reason, whether found, not found, cancelled or failed.
                this._ssiSearch.BeginSearch(parameter, this.OnBeginSearchCompleted);

                Log.Write(LogLevel.Trace, "Start search successfully.");

                // This second wait on the held controller key does not return until the completion
                // callback has released it. So StartSearch returns true once the search has ended,
                // whatever its outcome, and the finally then releases the key.
                SemaphoreExtensions.Wait(this.ControllerId, true);

                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to start search.", ex);

                if (ex is ArgumentOutOfRangeException)
                {
                    throw;
                }
            }
            finally
            {
                SemaphoreExtensions.Release(this.ControllerId);
            }

            return false;
        }

        public async Task<bool> StartSearchAsync(Angle horizontalAngle, Angle verticalAngle)
        {
            return await Task.Run(() => this.StartSearch(horizontalAngle, verticalAngle));
        }

        public bool StopSearch()
        {
            return this.StopSearch(false);
        }

        /// <summary>
        /// Dispose passes true because Disposed is already set by then and DisposedCheck would
        /// refuse.
        /// </summary>
        private bool StopSearch(bool disposing)
        {
            if (disposing == false)
            {
                if (this.DisposedCheck() == false)
                {
                    return false;
                }
            }

            Log.Write(LogLevel.Trace, "ITargetUnitControl::StopSearch()");

            var locked = false;

            try
            {
                // The instrument's own state is read here, not the cached SearchState. When no
                // search is running, the method returns true without taking the key.
                if (this._ssiSearch.SearchState == TorvaDor.Interfaces.TotalStation.Search.SearchState.Notsearching)
                {
                    Log.Write(LogLevel.Trace, $"Stop search successfully. (already stopped)");

                    return true;
                }

                // The cancel is sent before the key is taken. A running StartSearch holds
                // ControllerId until its search completes, so waiting first would wait on a search
                // that nothing cancels. Once the key is obtained, the search has ended.
                this._ssiSearch.BeginCancelSearch(this.OnBeginCancelSearchCompleted);

                if (SemaphoreExtensions.Wait(this.ControllerId) == false)
                {
                    return false;
                }

                // Marks the key as held, so finally releases it only when this method took it.
                locked = true;

                // True only if the search-state event has already set NotSearching by the time the
                // key is obtained.
                return this.SearchState == SearchState.NotSearching;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to start search.", ex);
            }
            finally
            {
                if (locked)
                {
                    SemaphoreExtensions.Release(this.ControllerId);
                }
            }

            return false;
        }

        public async Task<bool> StopSearchAsync()
        {
            return await Task.Run(() => this.StopSearch());
        }

        public bool IsSupported(TargetType targetType)
        {
            if (this.DisposedCheck() == false)
            {
                return false;
            }

            return this.CheckSupported(targetType);
        }

        /// <summary>
        /// Maps each application kind to the instrument types it needs. DirectReflex and Prism
        /// accept either generation. The finelock kinds on 360 and MultiTrack need both the passive
        /// type and PrismFinelock. Unlisted enum values throw ArgumentOutOfRangeException.
        /// </summary>
        private bool CheckSupported(TargetType targetType)
        {
            bool isSupported;

            switch (targetType)
            {
                case TargetType.DirectReflex:
                    isSupported = (this._ssiTargets
                        .IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess) ||
                        this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType
                            .ReflectorLess2));
                    break;
                case TargetType.Prism:
                    isSupported = (this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType
                        .Prism) || this._ssiTargets
                        .IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism2));
                    break;
                case TargetType.PrismFinelock:
                    isSupported = this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType
                        .PrismFinelock);
                    break;
                case TargetType.Brimeto360:
                    isSupported = this._ssiTargets
                        .IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive);
                    break;
                case TargetType.Brimeto360Active:
                    isSupported = this._ssiTargets
                        .IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Active);
                    break;
                case TargetType.Brimeto360Finelock:
                    isSupported = this._ssiTargets.IsSupported(
                        TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive) && this._ssiTargets
                        .IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock);
                    break;
                case TargetType.BrimetoMultiTrack:
                    isSupported = this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType
                        .BrimetoMultiTrackPassive);
                    break;
                case TargetType.BrimetoMultiTrackActive:
                    isSupported = this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType
                        .BrimetoMultiTrackActive);
                    break;
                case TargetType.BrimetoMultiTrackFinelock:
                    isSupported = this._ssiTargets.IsSupported(
                        TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive) && this
                        ._ssiTargets
                        .IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock);
                    break;
                case TargetType.BrimetoActiveTrack360:
                    isSupported = this._ssiTargets.IsSupported(TorvaDor.Interfaces.TotalStation.Targets.TargetType
                        .BrimetoActiveTrack360);
                    break;
                case TargetType.MiniPrism:
                case TargetType.NonTargetPoint:
                case TargetType.FlatMultiPrism:
                case TargetType.MachineTooling:
                case TargetType.ReflectiveSheet:
                    // Reflectors with a fixed constant (PrismConstant), not targets the instrument
                    // is set to.
                    isSupported = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(targetType), InvalidTargetType);
            }

            return isSupported;
        }

        public IEnumerable<TargetType> ListSupportedTargetTypes()
        {
            if (this.DisposedCheck() == false)
            {
                return new List<TargetType>();
            }

            // Where is lazy, so CheckSupported runs, and instrument support is queried, when the
            // caller enumerates the result; DisposedCheck runs only at call time.
            return Enum.GetValues(typeof(TargetType)).Cast<TargetType>().Where(x => this.CheckSupported(x));
        }

        public bool HasLostTargetFollowFeature()
        {
            if (this.DisposedCheck() == false)
            {
                return false;
            }

            return this.CheckLostTargetFollowSupported();
        }

        private bool CheckLostTargetFollowSupported()
        {
            // Support depends only on whether the sensor offered ISsiTargetAimingBeta when the
            // unit was built; it does not ask the instrument.
            return this._ssiTargetAiming != null;
        }

        /// <summary>
        /// Returns null if the instrument query fails. Callers treat that the same as "no target".
        /// It takes no controller lock: the first read of CurrentTarget can come from inside an
        /// operation that holds that lock (a fine measurement publishing its result, its stop),
        /// and the lock is not re-entrant.
        /// </summary>
        private ITarget GetCurrentTarget()
        {
            try
            {
                // ToNotifyTarget throws for core types or recorded kinds it has no wrapper for;
                // that exception is swallowed here as well and gives null.
                return this.ToNotifyTarget(this._ssiTargets.GetTarget());
            }
            catch
            {
                // ignored
            }

            return null;
        }

        #endregion
        #region Callback

        private async void OnBeginSetTargetCompleted(IAsyncResult ar)
        {
            // ar.AsyncState is the per-call key that SetTarget passed, not ControllerId, so this
            // releases only the waiting SetTarget call.
            var mutexKey = (string)ar.AsyncState;
            var retrying = false;

            try
            {
                this._ssiTargets.EndSetTarget(ar);

                // The entry is added with a placeholder and then overwritten at once, so only the
                // requested kind remains.
                if (!ToNotifyTargets.ContainsKey(this.ControllerId))
                {
                    ToNotifyTargets.Add(this.ControllerId, TargetType.Prism);
                }

                // Recorded only after EndSetTarget succeeds. A failed set leaves the previously
                // recorded kind in place for later ToNotifyTarget calls.
                ToNotifyTargets[this.ControllerId] = this._changingTarget.TargetType;
                this._success = true;
                Log.Write(LogLevel.Trace, "Set target successfully.");
            }
            catch (Exception ex)
            {
                // Only the first failure is retried. The core is cleared before resending, so a
                // failure on the retry reaches the error path. Example: first attempt fails, the
                // core is resent after 10 ms, the second attempt fails, _success stays false and
                // the key is released.
                if (this._changingTargetCore != null)
                {
                    //Set prism working mode large bug, because Onwork condition only one time, so set standard is miss an operation./ 2012.1.9
                    await Task.Delay(10);
                    // The core is kept in a local, since the field is cleared before the resend
                    // and the retry must still send this core.
                    var targetCore = this._changingTargetCore;
                    this._changingTargetCore = null;

                    this._ssiTargets.BeginSetTarget(targetCore, this.OnBeginSetTargetCompleted, mutexKey);
                    retrying = true;

                    return;
                }

                this._success = false;

                Log.Write(LogLevel.Error, "Failed to set target.", ex);
            }
            finally
            {
                // The key is released unless a retry was started. A retry leaves it held so that its
                // own callback can release it.
                if (!retrying)
                {
                    SemaphoreExtensions.Release(mutexKey);
                }
            }
        }

        private void OnBeginSearchCompleted(IAsyncResult ar)
        {
            try
            {
                // EndSearch raises the search outcome as an exception. The branches below sort
                // not-found and cancellation apart from real failures by exception type or by the
                // instrument's message text.
                this._ssiSearch.EndSearch(ar);

                Log.Write(LogLevel.Trace, "Target found.");
            }
            catch (Exception ex)
            {
                if (ex is TorvaDor.Interfaces.TotalStation.Targets.NoTargetException)
                {
                    Log.Write(LogLevel.Warning, "Target not found.");
                }
                else if (ex is SsiException && ex.Message.Contains("EN_TARGET_NOT_FOUND"))
                {
                    Log.Write(LogLevel.Warning, "Target not found.");
                }
                else if (ex is OperationCanceledException)
                {
                    Log.Write(LogLevel.Trace, "Stop search successfully.");
                }
                else if (ex is SsiException && ex.Message.Contains("EN_CANCEL"))
                {
                    Log.Write(LogLevel.Trace, "Stop search successfully.");
                }
                else
                {
                    Log.Write(LogLevel.Error, "Failed to search target.", ex);
                }
            }
            finally
            {
                // Releases on every outcome. This release is what ends the second wait in
                // StartSearch and lets StopSearch take the key.
                SemaphoreExtensions.Release(this.ControllerId);
            }
        }

        private void OnBeginCancelSearchCompleted(IAsyncResult ar)
        {
            try
            {
                // On success nothing is released here; the release comes from
                // OnBeginSearchCompleted when the cancelled search reports its end.
                this._ssiSearch.EndCancelSearch(ar);
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to stop search.", ex);

                // On failure this release is what lets a StopSearch waiting on the key continue.
                SemaphoreExtensions.Release(this.ControllerId);
            }
        }

        private void OnTargetChanged(object sender, TorvaDor.Interfaces.TotalStation.Targets.TargetChangedEventArgs e)
        {
            // The wrapper is stored under the lock so that CurrentTarget readers see either the
            // old or the new entry.
            lock (ManagedTargets)
            {
                if (!ManagedTargets.ContainsKey(this.ControllerId))
                {
                    ManagedTargets.Add(this.ControllerId, null);
                }

                ManagedTargets[this.ControllerId] = this.ToNotifyTarget(e.Target);
            }

            // The entry is read again outside the lock, so a later change for the same controller
            // can replace it before this notification.
            this.NotifyTarget(ManagedTargets[this.ControllerId]);
        }

        /// <summary>
        /// Picks a wrapper from the instrument core type. Core types shared by several kinds
        /// (Prism, PrismFinelock, passive 360 and passive MultiTrack) resolve the kind from, in
        /// order, the in-flight SetTarget request, the recorded kind for this controller, or Prism.
        /// A kind without a branch for that core reaches the throw at the end.
        /// </summary>
        private ITarget ToNotifyTarget(TorvaDor.Interfaces.TotalStation.Targets.ITarget targetCore)
        {
            if (targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism)
            {
                // Example: with no set in progress and PrismFinelock recorded, a Prism core
                // becomes BrimetoPrismFinelockTarget. With nothing recorded, it becomes
                // BrimetoPrismTarget.
                var targetType = this._targetChanging
                    ? this._changingTarget.TargetType
                    : ToNotifyTargets.ContainsKey(this.ControllerId)
                        ? ToNotifyTargets[this.ControllerId]
                        : TargetType.Prism;

                if (targetType == TargetType.Prism)
                {
                    return new BrimetoPrismTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget);
                }

                if (targetType == TargetType.PrismFinelock)
                {
                    //FINERLOCK ON sometimes PPM, but, finelock target is PPM type only.  / 2012.9.17
                    return new BrimetoPrismFinelockTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget, this._ssiTargets);
                }

                if (targetType == TargetType.Brimeto360Active)
                {
                    // TargetId and Mode are copied from the requested target when it is of this
                    // type.
                    var activeTarget = new Brimeto360ActiveTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget, this._ssiTargets);
                    if (this._changingTarget is Brimeto360ActiveTarget changingActive)
                    {
                        activeTarget.TargetId = changingActive.TargetId;
                        activeTarget.Mode = changingActive.Mode;
                    }
                    return activeTarget;
                }

                if (targetType == TargetType.BrimetoMultiTrackActive)
                {
                    var multiTrackActive = new BrimetoMultiTrackActiveTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget, this._ssiTargets);
                    if (this._changingTarget is BrimetoMultiTrackActiveTarget changingMultiTrack)
                    {
                        multiTrackActive.TargetId = changingMultiTrack.TargetId;
                        multiTrackActive.Mode = changingMultiTrack.Mode;
                    }
                    return multiTrackActive;
                }

                // Only TargetId is copied for this kind; unlike the 360 and MultiTrack active
                // targets, no Mode is copied.
                if (targetType == TargetType.BrimetoActiveTrack360)
                {
                    var activeTrack = new BrimetoActiveTrack360Target(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismTarget, this._ssiTargets);
                    if (this._changingTarget is BrimetoActiveTrack360Target changingActiveTrack)
                    {
                        activeTrack.TargetId = changingActiveTrack.TargetId;
                    }
                    return activeTrack;
                }
            }
            else if (targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.Prism2)
            {
                // A Prism2 core always becomes BrimetoPrismTarget, whatever kind was requested or
                // recorded.
                return new BrimetoPrismTarget(targetCore as IPrismAdvancedTarget);
            }
            else if (targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.PrismFinelock)
            {
                var targetType = this._targetChanging
                    ? this._changingTarget.TargetType
                    : ToNotifyTargets.ContainsKey(this.ControllerId)
                        ? ToNotifyTargets[this.ControllerId]
                        : TargetType.Prism;

                if (targetType == TargetType.PrismFinelock)
                {
                    return new BrimetoPrismFinelockTarget(
                        targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget,
                        this._ssiTargets);
                }

                // A 360 finelock can arrive either as a PrismFinelock core or as a passive 360
                // core; both branches build the same wrapper type.
                if (targetType == TargetType.Brimeto360Finelock)
                {
                    return new Brimeto360FinelockTarget(
                        targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget,
                        this._ssiTargets);
                }

                if (targetType == TargetType.BrimetoMultiTrackFinelock)
                {
                    return new BrimetoMultiTrackFinelockTarget(
                        targetCore as TorvaDor.Interfaces.TotalStation.Targets.IPrismFinelockTarget,
                        this._ssiTargets);
                }
            }
            else if (targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Passive)
            {
                var targetType = this._targetChanging
                    ? this._changingTarget.TargetType
                    : ToNotifyTargets.ContainsKey(this.ControllerId)
                        ? ToNotifyTargets[this.ControllerId]
                        : TargetType.Prism;

                if (targetType == TargetType.Brimeto360)
                {
                    return new Brimeto360Target(targetCore as IBrimeto360PassiveTarget);
                }

                if (targetType == TargetType.Brimeto360Finelock)
                {
                    return new Brimeto360FinelockTarget(
                        targetCore as IBrimeto360PassiveTarget,
                        this._ssiTargets);
                }
            }
            else if (targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.Brimeto360Active)
            {
                return new Brimeto360ActiveTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IBrimeto360Target, this._ssiTargets);
            }
            else if (targetCore.TargetType ==
                TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackPassive)
            {
                var targetType = this._targetChanging
                    ? this._changingTarget.TargetType
                    : ToNotifyTargets.ContainsKey(this.ControllerId)
                        ? ToNotifyTargets[this.ControllerId]
                        : TargetType.Prism;

                if (targetType == TargetType.BrimetoMultiTrack)
                {
                    return new BrimetoMultiTrackTarget(targetCore as IBrimetoMultiTrackPassiveTarget);
                }

                if (targetType == TargetType.BrimetoMultiTrackFinelock)
                {
                    return new BrimetoMultiTrackFinelockTarget(
                        targetCore as IBrimetoMultiTrackPassiveTarget,
                        this._ssiTargets);
                }
            }
            else if (
                targetCore.TargetType ==
                    TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoMultiTrackActive)
            {
                return new BrimetoMultiTrackActiveTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IBrimetoMultiTrackTarget, this._ssiTargets);
            }
            else if (
                targetCore.TargetType ==
                    TorvaDor.Interfaces.TotalStation.Targets.TargetType.BrimetoActiveTrack360)
            {
                return new BrimetoActiveTrack360Target(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IBrimetoActiveTrack360Target, this._ssiTargets);
            }
            else if (
                targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess ||
                targetCore.TargetType == TorvaDor.Interfaces.TotalStation.Targets.TargetType.ReflectorLess2)
            {
                return new BrimetoDirectReflexTarget(targetCore as TorvaDor.Interfaces.TotalStation.Targets.IDirectReflexTarget);
            }

            // Reached when the core type is unknown or when a shared core type's resolved kind has
            // no wrapper. Example: a passive 360 core while Prism is recorded.
            throw new ArgumentOutOfRangeException(nameof(targetCore.TargetType), InvalidTargetType);
        }

        private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // Instrument states other than these two are ignored and leave SearchState unchanged.
            switch (e.SearchState)
            {
                case TorvaDor.Interfaces.TotalStation.Search.SearchState.Notsearching:
                    this.NotifySearchState(SearchState.NotSearching);
                    break;
                case TorvaDor.Interfaces.TotalStation.Search.SearchState.Searching:
                    this.NotifySearchState(SearchState.Searching);
                    break;
            }
        }

        /// <summary>
        /// Re-reads the instrument target and notifies listeners without updating ManagedTargets,
        /// so CurrentTarget keeps the stored wrapper.
        /// </summary>
        internal void NotifyTargetForce()
        {
            try
            {
                var targetCore = this._ssiTargets.GetTarget();

                var notifyTarget = this.ToNotifyTarget(targetCore);

                if (notifyTarget != null)
                {
                    this.NotifyTarget(notifyTarget);
                }
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "BrimetoTargetUnitControl::NotifyTargetForce()", ex);
            }
        }

        private void NotifyTarget(ITarget target)
        {
            if (target == null)
            {
                return;
            }

            // During a set, intermediate changes of a different kind are dropped, so listeners see
            // the requested kind and not an interim one.
            if (this._targetChanging && target.TargetType != this._changingTarget.TargetType)
            {
                //targetChanging asynced for fast..because WPF / 2012.4.6
                return;
            }

            // Target notifications are dropped while the focus unit of the same controller is
            // busy; they are not queued for later.
            if (BrimetoFocusUnitControl.IsBusy(this.ControllerId))
            {
                //Focus adjusting cause flickering targetInfo.view  / 2012.11.27
                return;
            }

            Log.Write(LogLevel.Trace, $"Target changed : {target}.");   

            // The list lock is held while ParallelForEach runs, so Register and Unregister wait
            // until it returns.
            lock (this._targetEvents)
            {
                this._targetEvents.ParallelForEach(target);
            }
        }

        private void NotifySearchState(SearchState searchState)
        {
            // The property is updated before listeners run, so they and the wait in Dispose read
            // the new value.
            this.SearchState = searchState;

            Log.Write(LogLevel.Trace, $"State changed : Search = {this.SearchState}.");

            lock (this._searchStateEvents)
            {
                this._searchStateEvents.ParallelForEach(this.SearchState);
            }
        }

        /// <summary>
        /// Changes the lock state on the stored wrapper itself, because CurrentTarget returns the
        /// same instance from ManagedTargets, and notifies only for finelock kinds with target lock
        /// on whose state actually changes.
        /// </summary>
        internal void UpdateFinelockState(TargetlockState toTargetState)
        {
            // A null here covers both no target yet and a disposed unit with no stored entry.
            if (this.CurrentTarget == null)
            {
                return;
            }

            if (this.CurrentTarget.TargetType == TargetType.PrismFinelock)
            {
                // The kind reported by the wrapper decides the cast; a wrapper of another class
                // with this kind would give null.
                var finelock = this.CurrentTarget as BrimetoPrismFinelockTarget;

                if (finelock.UseTargetlock == true && toTargetState != finelock.TargetlockState)
                {
                    finelock.TargetlockState = toTargetState;

                    this.NotifyTarget(finelock);
                }
            }
            else if (this.CurrentTarget.TargetType == TargetType.Brimeto360Finelock)
            {
                var finelock = this.CurrentTarget as Brimeto360FinelockTarget;

                if (finelock.UseTargetlock == true && toTargetState != finelock.TargetlockState)
                {
                    finelock.TargetlockState = toTargetState;

                    this.NotifyTarget(finelock);
                }
            }
            else if (this.CurrentTarget.TargetType == TargetType.BrimetoMultiTrackFinelock)
            {
                var finelock = this.CurrentTarget as BrimetoMultiTrackFinelockTarget;

                if (finelock.UseTargetlock == true && toTargetState != finelock.TargetlockState)
                {
                    finelock.TargetlockState = toTargetState;

                    this.NotifyTarget(finelock);
                }
            }
        }

        #endregion
        #region EventHandler

        public void RegisterEvent(Action<ITarget> eventAction)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._targetEvents)
            {
                if (this._targetEvents.Contains(eventAction) == false)
                {
                    this._targetEvents.Add(eventAction);

                    // Only a newly added listener gets this initial call. CurrentTarget is read
                    // when the pool task runs, not at registration.
                    Task.Run(() => eventAction?.Invoke(this.CurrentTarget));
                }
            }
        }

        public void UnregisterEvent(Action<ITarget> eventAction)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._targetEvents)
            {
                if (this._targetEvents.Contains(eventAction))
                {
                    this._targetEvents.Remove(eventAction);
                }
            }
        }

        public void RegisterEvent(Action<SearchState> eventAction, bool doInitNotify = true)
        {
            if (this.Disposed)
            {
                return;
            }

            lock (this._searchStateEvents)
            {
                if (this._searchStateEvents.Contains(eventAction) == false)
                {
                    this._searchStateEvents.Add(eventAction);
                }
                else
                {
                    // A duplicate registration neither adds the listener again nor sends the
                    // initial state, even when doInitNotify is true.
                    doInitNotify = false;
                }
            }

            if (doInitNotify)
            {
                // Runs outside the lock and reads SearchState when the task runs, so a change in
                // between is seen by the listener through both paths.
                Task.Run(() => eventAction?.Invoke(this.SearchState));
            }
        }

        public void UnregisterEvent(Action<SearchState> eventAction)
        {
            // After disposal the lists are already empty, so returning early loses nothing.
            if (this.Disposed)
            {
                return;
            }

            lock (this._searchStateEvents)
            {
                if (this._searchStateEvents.Contains(eventAction))
                {
                    this._searchStateEvents.Remove(eventAction);
                }
            }
        }

        #endregion
    }
}
