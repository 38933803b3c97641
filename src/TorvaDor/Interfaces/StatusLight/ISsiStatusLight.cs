using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.StatusLight
{
    /// <summary>
    /// Reads and sets the status lights of the sensor.
    /// </summary>
    public interface ISsiStatusLight : ISsiInterface
    {
        IEnumerable<StatusLightType> ListSupportedStatusLightTypes();

        bool IsSupported(StatusLightType type);

        IStatusLightConfiguration CreateStatusLightConfiguration(StatusLightType type);

        IEnumerable<IStatusLightConfiguration> GetStatusLightConfiguration();

        IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback, object state);

        IAsyncResult BeginGetStatusLightConfiguration(AsyncCallback asyncCallback);

        IEnumerable<IStatusLightConfiguration> EndGetStatusLightConfiguration(IAsyncResult asyncResult);

        void SetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration);

        IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback, object state);

        IAsyncResult BeginSetStatusLightConfiguration(IEnumerable<IStatusLightConfiguration> statusLightConfiguration, AsyncCallback asyncCallback);

        void EndSetStatusLightConfiguration(IAsyncResult asyncResult);
    }
}
