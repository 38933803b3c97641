/*
 * Declares control of the instrument's target. Factory methods create target objects of each kind,
 * SetTarget takes one, and CurrentTarget is read back, with target changes delivered to
 * Action<ITarget> callbacks. A search can be started at a horizontal and vertical Angle and then
 * stopped, with SearchState exposed both as a property and through callbacks. Most operations come
 * in a blocking bool form and a Task form, and Angle is the Model.Raw type through the alias.
 */
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.Model.Raw;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public interface ITargetUnitControl : IUnitControl, IDisposable
    {
        #region Properties

        ITarget CurrentTarget { get; }

        SearchState SearchState { get; }

        #endregion

        #region Methods

        IDirectReflexTarget CreateDirectReflexTarget();
        IPrismTarget CreatePrismTarget();
        IBrimeto360Target CreateBrimeto360Target();
        IBrimeto360ActiveTarget CreateBrimeto360ActiveTarget();
        IBrimeto360FinelockTarget CreateBrimeto360FinelockTarget();
        IBrimetoMultiTrackTarget CreateBrimetoMultiTrackTarget();
        IBrimetoMultiTrackActiveTarget CreateBrimetoMultiTrackActiveTarget();
        IBrimetoMultiTrackFinelockTarget CreateBrimetoMultiTrackFinelockTarget();
        IPrismFinelockTarget CreatePrismFinelockTarget();
        IBrimetoActiveTrack360Target CreateBrimetoActiveTrack360Target();

        /// <summary>
        /// Accepts any ITarget, such as one from the Create methods; check the target's TargetType
        /// against IsSupported(TargetType) or ListSupportedTargetTypes.
        /// </summary>
        bool SetTarget(ITarget target);
        Task<bool> SetTargetAsync(ITarget target);

        /// <summary>
        /// Set lost target follow time.
        /// </summary>
        /// <param name="second">Seconds.</param>
        /// <returns>True if successfully set lost target follow time, otherwise false.</returns>
        bool SetLostTargetFollowTime(double second);

        /// <summary>
        /// Set lost target follow time.
        /// </summary>
        /// <param name="second">Seconds.</param>
        /// <returns>True if successfully set lost target follow time, otherwise false.</returns>
        Task<bool> SetLostTargetFollowTimeAsync(double second);

        bool StartSearch(Angle horizontalAngle, Angle verticalAngle);
        Task<bool> StartSearchAsync(Angle horizontalAngle, Angle verticalAngle);

        bool StopSearch();
        Task<bool> StopSearchAsync();

        bool IsSupported(TargetType targetType);
        IEnumerable<TargetType> ListSupportedTargetTypes();
        /// <summary>
        /// Pairs with SetLostTargetFollowTime, whose argument is in seconds as a double, e.g. 1.5
        /// for one and a half seconds.
        /// </summary>
        bool HasLostTargetFollowFeature();

        #endregion

        #region Event

        void RegisterEvent(Action<ITarget> eventAction);
        void UnregisterEvent(Action<ITarget> eventAction);

        /// <summary>
        /// Unlike the ITarget overload, this one takes doInitNotify, which defaults to true.
        /// </summary>
        void RegisterEvent(Action<SearchState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<SearchState> eventAction);

        #endregion
    }
}
