using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.NMEAOutput
{
    /// <summary>
    /// Configures the NMEA messages the receiver sends out on its ports.
    /// </summary>
    public interface ISsiNmeaOutputBeta : ISsiInterface
    {
        event EventHandler<NmeaOutputEventArgs> NmeaOutputEvent;
        IEnumerable<NmeaDevicePort> ListSupportedNmeaDevicePort();
        bool IsSupported(NmeaDevicePort nmeaOutputType);
        INmeaOutputSettings CreateNmeaOutputSettings(NmeaDevicePort nmeaDevicePort);
        TNmeaOutputSetting CreateNmeaOutputSettings<TNmeaOutputSetting>(NmeaDevicePort<TNmeaOutputSetting> nmeaOutputType) where TNmeaOutputSetting : INmeaOutputSettings;
        void ConfigureNmeaOutput(INmeaOutputSettings outputSettings);
        IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback callback, object state);
        IAsyncResult BeginConfigureNmeaOutput(INmeaOutputSettings nmeaOutputSettings, AsyncCallback callback);
        void EndConfigureNmeaOutput(IAsyncResult asyncResult);
    }
}
