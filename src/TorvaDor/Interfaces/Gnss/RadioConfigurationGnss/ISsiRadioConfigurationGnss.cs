using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.RadioConfigurationGnss
{
    /// <summary>
    /// Reads and sets the configuration of the receiver's radio.
    /// </summary>
    public interface ISsiRadioConfigurationGnss : ISsiInterface
    {
        IEnumerable<RadioProtocolType> ListSupportedRadioModes();
        bool IsSupported(RadioProtocolType mode);
        IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode);
        IRadioConfigurationGnss GetRadioConfiguration();
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback callback, object state);
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback callback);
        IRadioConfigurationGnss EndGetRadioConfiguration(IAsyncResult asyncResult);
        void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback callback, object state);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationGnss radioConfiguration, AsyncCallback callback);
        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }
}
