using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.StartupConfiguration
{
    /// <summary>
    /// Reads and sets the mode the sensor starts in.
    /// </summary>
    public interface ISsiStartupConfiguration : ISsiInterface
    {
        IEnumerable<StartupMode> ListSupportedStartupModes();

        bool IsSupported(StartupMode mode);

        StartupMode GetStartupMode();

        IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback, object state);

        IAsyncResult BeginGetStartupMode(AsyncCallback asyncCallback);

        StartupMode EndGetStartupMode(IAsyncResult asyncResult);

        void SetStartupMode(StartupMode startupMode);

        IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback, object state);

        IAsyncResult BeginSetStartupMode(StartupMode startupMode, AsyncCallback asyncCallback);

        void EndSetStartupMode(IAsyncResult asyncResult);
    }
}
