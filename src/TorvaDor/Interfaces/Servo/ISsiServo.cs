using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Servo
{
    /// <summary>
    /// Turns the sensor to a direction with its servo motors.
    /// </summary>
    public interface ISsiServo : ISsiInterface
    {
        event EventHandler<TurnToStateChangedEventArgs> TurnToStateChanged;

        TurnToState TurnToState { get; }

        IEnumerable<TurnToParameterType> ListSupportedTurnToParameterTypes();

        IEnumerable<TurnToFeatureType> ListSupportedTurnToFeatureTypes(TurnToParameterType turnToParameterType);

        bool IsSupported(TurnToParameterType turnToParameterType);

        bool IsSupported(TurnToParameterType turnToParameterType, TurnToFeatureType turnTofeaturetype);

        ITurnToParameter CreateTurnToParameter(TurnToParameterType turnToParameterType);

        ITurnToFeature CreateTurnToFeature(TurnToFeatureType turnToFeatureType);

        void TurnTo(ITurnToParameter parameter);

        IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback, object state);

        IAsyncResult BeginTurnTo(ITurnToParameter parameter, AsyncCallback callback);

        void TurnTo(TurnToSettings turnToSettings);

        IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback, object state);

        IAsyncResult BeginTurnTo(TurnToSettings settings, AsyncCallback callback);

        void EndTurnTo(IAsyncResult asyncResult);

        void CancelTurnTo();

        IAsyncResult BeginCancelTurnTo(AsyncCallback callback, object state);

        IAsyncResult BeginCancelTurnTo(AsyncCallback callback);

        void EndCancelTurnTo(IAsyncResult asyncResult);
    }
}
