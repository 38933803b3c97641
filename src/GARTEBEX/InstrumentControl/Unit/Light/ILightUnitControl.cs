/*
 * Controls an instrument's lights: a track light switched on or off, and status lights set per
 * StatusLightType to a StatusLightState. The feature checks, IsSupported overloads and List
 * methods tell a caller which light types can be used, and which states each type supports. Track
 * light changes reach handlers added with RegisterEvent.
 */
using GARTEBEX.Model;
using System;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Light
{
    public interface ILightUnitControl : IUnitControl, IDisposable
    {
        #region Light

        TrackLightState TrackLightState { get; }

        bool SetTrackLightState(TrackLightState trackLightState);
        bool HasTrackLightFeature();

        bool SetStatusLightState(StatusLightType statusLightType, StatusLightState statusLightState);
        StatusLightState GetStatusLightState(StatusLightType statuslightType);
        bool HasStatusLightFeature();

        bool IsSupported(StatusLightType statusLightType);
        bool IsSupported(StatusLightType statusLightType, StatusLightState statusLightState);

        IEnumerable<StatusLightType> ListSupportedStatusLightTypes();
        IEnumerable<StatusLightState> ListSupportedStatusLightStates(StatusLightType statusLightType);

        #endregion

        #region Event

        void RegisterEvent(Action<TrackLightState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<TrackLightState> eventAction);

        #endregion
    }
}
