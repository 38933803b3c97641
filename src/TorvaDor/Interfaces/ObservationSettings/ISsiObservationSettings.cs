using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.ObservationSettings
{
    /// <summary>
    /// Reads and sets the parameters observations are taken with.
    /// </summary>
    public interface ISsiObservationSettings : ISsiInterface
    {
        IEnumerable<ObservationParameterType> ListSupportedObservationParameterTypes();

        IObservationParameter CreateObservationParameter(ObservationParameterType parameterType);

        IEnumerable<IObservationParameter> GetObservationParameters();

        IAsyncResult BeginGetObservationParameters(AsyncCallback callback, object state);

        IAsyncResult BeginGetObservationParameters(AsyncCallback callback);

        IEnumerable<IObservationParameter> EndGetObservationParameters(IAsyncResult asyncResult);

        void SetObservationParameters(IEnumerable<IObservationParameter> parameters);

        IAsyncResult BeginSetObservationParameters(IEnumerable<IObservationParameter> parameters, AsyncCallback callback, object state);

        IAsyncResult BeginSetObservationParameters(IEnumerable<IObservationParameter> parameters, AsyncCallback callback);

        void EndSetObservationParameters(IAsyncResult asyncResult);
    }
}
