/*
 * Declares the tilt unit. StartStreaming and StopStreaming, each with a Task form, control
 * streaming; TiltData arrives through registered callbacks. StreamingState, TiltState and
 * CompensatorState are readable properties, and the first two can also be observed through
 * callbacks. The compensator is switched with SetCompensatorState.
 */
using GARTEBEX.Model.Raw;
using System;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Tilt
{
    public interface ITiltUnitControl : IUnitControl, IDisposable
    {
        #region Properties

        StreamingState StreamingState { get; }

        TiltState TiltState { get; }

        CompensatorState CompensatorState { get; }

        #endregion

        #region Methods

        bool StartStreaming();
        Task<bool> StartStreamingAsync();

        bool StopStreaming();
        Task<bool> StopStreamingAsync();

        /// <summary>
        /// Has no Task form, unlike the streaming calls; HasCompensatorFeature is its matching
        /// support query.
        /// </summary>
        bool SetCompensatorState(CompensatorState compensatorState);

        bool HasCompensatorFeature();

        #endregion

        #region Events

        void RegisterEvent(Action<StreamingState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<StreamingState> eventAction);

        /// <summary>
        /// The TiltData overload has no doInitNotify parameter, unlike the two state overloads
        /// around it.
        /// </summary>
        void RegisterEvent(Action<TiltData> eventAction);
        void UnregisterEvent(Action<TiltData> eventAction);

        void RegisterEvent(Action<TiltState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<TiltState> eventAction);

        #endregion
    }
}
