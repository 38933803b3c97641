/*
 * Runs target searches on the device through the driver. It offers two parameter kinds with preset
 * limits and checks the active target obtained from the driver's ISsiTargets interface. It then
 * turns the parameter into horizontal and vertical values for a relative device search, which runs
 * between BeginOperation and ExitBusyState while SearchState reads Searching. OnManualLockChanged
 * reacts to lock changes based on that same SearchState, and CancelSearch stops the device search
 * directly.
 */
using System;
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Search;
using TorvaDor.Interfaces.TotalStation.Targets;

namespace Messages
{
    internal class TargetSearch : SsiSearchBase
    {
        //===========================================================================
        // Member variables
        //===========================================================================
        private readonly VisionDriver m_DriverManager;

        //===========================================================================
        // Public methods
        //===========================================================================
        public TargetSearch(VisionDriver driverManager)
        {
            m_DriverManager = driverManager;
        }



        public override IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            yield return SearchParameterType.RelativeAngles;
            yield return SearchParameterType.HorizontalAngle;
        }

        /// <summary>
        /// Each of the two types returned by ListSupportedParameterTypes gets a parameter with
        /// fixed limits, and any other type throws NotSupportedException.
        /// </summary>
        public override ISearchParameter CreateParameter(SearchParameterType type)
        {
            switch (type)
            {
                case SearchParameterType.RelativeAngles:
                    return new SearchParameterRelativeAngles(0.03491, 0.8727, 0.03491, 6.28318357);
                case SearchParameterType.HorizontalAngle:
                    return new SearchParameterHorizontalAngle(0.03491, 6.28318357);
                default:
                    throw new NotSupportedException("SearchParameterType is not supported.");
            }
        }

        /// <summary>
        /// Only prism-advanced targets in LockMode qualify; any other target kind or working mode
        /// returns false.
        /// </summary>
        public override bool IsTargetSupported(ITarget target)
        {
            if (target == null) throw new ArgumentNullException("target");
            var prismAdvancedTarget = target as IPrismAdvancedTarget;
            return prismAdvancedTarget != null && prismAdvancedTarget.WorkingMode == WorkingMode.LockMode;
        }

        public override void Search(ISearchParameter parameter)
        {
            if (parameter == null) throw new ArgumentNullException("parameter");
            var targets = m_DriverManager.GetInterface<ISsiTargets>();
            // When the driver exposes no ISsiTargets interface, all target checks are skipped and
            // the search goes ahead.
            if (targets != null)
            {
                ITarget target = targets.GetTarget();
                if (target != null)
                {
                    // Reflectorless, MaxReflector, Prism and GA1 targets are rejected here, before
                    // the working-mode checks, with a more specific message.
                    if (target.TargetType == TargetType.Reflectorless || target.TargetType == TargetType.MaxReflector || target.TargetType == TargetType.Prism ||
                        target.TargetType == TargetType.GA1) throw new TargetNotSupportedException("Search does not support direct reflex targets");
                }

                var targetAdvanced = target as IPrismAdvancedTarget;
                if (targetAdvanced != null)
                {
                    // A prism-advanced target with no working mode fails with WorkingModeException
                    // ahead of the general lock-mode check.
                    if (targetAdvanced.WorkingMode == WorkingMode.None) throw new WorkingModeException();
                }
                // If the target is null at this point, this call throws ArgumentNullException from
                // IsTargetSupported.
                if (!IsTargetSupported(target)) throw new TargetNotSupportedException("Search is not allowed in manual lock mode");
            }
            // Parameter types other than the two handled below leave both angles at zero.
            double horizontalAngle = 0;
            double verticalAngle = 0;
            if (parameter.Type == SearchParameterType.RelativeAngles)
            {
                var searchParam = (ISearchParameterRelativeAngles) parameter;
                horizontalAngle = searchParam.HorizontalAngle;
                verticalAngle = searchParam.VerticalAngle;
            }
            else if (parameter.Type == SearchParameterType.HorizontalAngle)
            {
                horizontalAngle = ((ISearchParameterHorizontalAngle) parameter).HorizontalAngle;
                verticalAngle = 0.0001;
            }
            try
            {
                // SearchState becomes Searching only after BeginOperation returns, so
                // OnManualLockChanged sees Searching only while the device call is underway.
                m_DriverManager.BeginOperation("Search");
                SearchState = SearchState.Searching;
                m_DriverManager.Device.SearchRelative(horizontalAngle, verticalAngle);
            }
            catch (Exception ex)
            {
                m_DriverManager.LogAndThrowException(Logger.GetMethodName("Search"), ex, "", "");
            }
            finally
            {
                // This runs on success or failure, including when BeginOperation itself throws, so
                // both the busy state and SearchState are reset.
                m_DriverManager.ExitBusyState();
                SearchState = SearchState.Idle;
            }
        }

        public override void CancelSearch()
        {
            m_DriverManager.EnsureConnected();
            m_DriverManager.Device.StopSearch();
        }

        /// <summary>
        /// Turning manual lock on stops the device search only when SearchState is Idle. Turning it
        /// off while Searching calls SignalCompletion on the device instead.
        /// </summary>
        public void OnManualLockChanged(bool manualLock)
        {
            if (manualLock)
            {
                if (SearchState == SearchState.Idle)
                {
                    m_DriverManager.Device.StopSearch();
                }
            }
            else if (SearchState == SearchState.Searching)
            {
                m_DriverManager.Device.SignalCompletion();
            }
        }
    }
}
