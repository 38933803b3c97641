using System;

namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// A fast static logging session: measurements are started, cancelled and stored one by one.
    /// </summary>
    public interface IFastStaticSurveyLogSession : ISurveyLogSession
    {
        void StartMeasurement(LogSettings measureLogSettings);
        IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state);
        IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, AsyncCallback callback);
        void EndStartMeasurement(IAsyncResult asyncResult);
        void CancelMeasurement(LogSettings measureLogSettings);
        IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state);
        IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, AsyncCallback callback);
        void EndCancelMeasurement(IAsyncResult asyncResult);
        void StoreMeasurement(LogSettings measureLogSettings);
        IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback, object state);
        IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, AsyncCallback callback);
        void EndStoreMeasurement(IAsyncResult asyncResult);
    }
}
