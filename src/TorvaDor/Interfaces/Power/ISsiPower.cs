using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Power
{
    /// <summary>
    /// The power sources of the sensor and the one it currently runs on.
    /// </summary>
    public interface ISsiPower : ISsiInterface
    {
        event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        IPowerSource CurrentPowerSource { get; }

        IEnumerable<TPowerSource> GetPowerSources<TPowerSource>() where TPowerSource : class, IPowerSource;

        IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback, object state) where TPowerSource : class, IPowerSource;

        IAsyncResult BeginGetPowerSources<TPowerSource>(AsyncCallback callback) where TPowerSource : class, IPowerSource;

        IEnumerable<TPowerSource> EndGetPowerSources<TPowerSource>(IAsyncResult asyncResult) where TPowerSource : class, IPowerSource;
    }
}
