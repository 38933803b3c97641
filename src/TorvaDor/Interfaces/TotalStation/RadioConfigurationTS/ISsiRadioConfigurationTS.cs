using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <summary>
    /// Reads and sets the radio configuration of a total station.
    /// </summary>
    public interface ISsiRadioConfigurationTS : ISsiInterface
    {
        IEnumerable<RadioMode> ListSupportedRadioModes();
        bool IsSupported(RadioMode mode);
        IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);
        IRadioConfigurationTS GetRadioConfiguration();
        void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback callback, object state);
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback callback);
        IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback callback, object state);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback callback);
        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }
}
