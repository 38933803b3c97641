using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Angle and distance measurements of a total station.
    /// </summary>
    public interface ISsiMeasurement : ISsiInterface
    {
        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;
        MeasurementState MeasurementState { get; }
        IEnumerable<MeasurementType> ListSupportedMeasurementTypes();
        IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes(MeasurementType measurementType);
        bool IsSupported(MeasurementType measurementType);
        bool IsSupported(MeasurementType measurementType, MeasurementParameterType measurementParameterType);
        IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);
        IObservationContainer Measure(MeasurementSettings measurementSettings);
        void CancelMeasure();
        IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback, object state);
        IAsyncResult BeginMeasure(MeasurementSettings measurementSettings, AsyncCallback callback);
        IObservationContainer EndMeasure(IAsyncResult asyncResult);
        IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state);
        IAsyncResult BeginCancelMeasure(AsyncCallback callback);
        void EndCancelMeasure(IAsyncResult asyncResult);
    }
}
