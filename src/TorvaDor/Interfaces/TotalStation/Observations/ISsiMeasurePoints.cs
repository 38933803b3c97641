using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    /// <summary>
    /// Measures a list of points; each result arrives through the Data event.
    /// </summary>
    public interface ISsiMeasurePoints : ISsiInterface
    {
        event EventHandler<MeasureDataEventArgs> Data;
        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;
        MeasurementState MeasurementState { get; }
        IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes();
        bool IsSupported(MeasurementParameterType measurementParameterType);
        IMeasurementParameter CreateMeasurementParameter(MeasurementParameterType measurementParameterType);
        void Measure(IEnumerable<IMeasurementParameter> parameters);
        void CancelMeasure();
        IAsyncResult BeginMeasure(IEnumerable<IMeasurementParameter> parameters, AsyncCallback callback, object state);
        IAsyncResult BeginMeasure(IEnumerable<IMeasurementParameter> parameters, AsyncCallback callback);
        void EndMeasure(IAsyncResult asyncResult);
        IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state);
        IAsyncResult BeginCancelMeasure(AsyncCallback callback);
        void EndCancelMeasure(IAsyncResult asyncResult);
    }
}
