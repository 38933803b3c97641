using System;
using System.Collections.Generic;
using TorvaDor.Interfaces;

namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Streams positions: start and stop positioning and set its parameters.
    /// </summary>
    public interface ISsiPositioning : ISsiInterface
    {
        event EventHandler<StreamingStateChangedEventArgs> StreamingStateChanged;
        StreamingState CurrentStreamingState { get; }
        event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;
        IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes();
        bool IsSupported(PositioningParameterType positioningParameterType);
        IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType);
        void StartPositioning(PositioningSettings settings);
        IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback, object state);
        IAsyncResult BeginStartPositioning(PositioningSettings settings, AsyncCallback callback);
        void EndStartPositioning(IAsyncResult asyncResult);
        void StopPositioning();
        IAsyncResult BeginStopPositioning(AsyncCallback callback, object state);
        IAsyncResult BeginStopPositioning(AsyncCallback callback);
        void EndStopPositioning(IAsyncResult asyncResult);
    }
}
