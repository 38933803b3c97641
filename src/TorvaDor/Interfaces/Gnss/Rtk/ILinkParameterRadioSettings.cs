using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A radio link.
    /// </summary>
    public interface ILinkParameterRadioSettings : ILinkParameter
    {
        int ChannelId { get; set; }
        IEnumerable<IRadioChannel> ScanForChannels();
        IAsyncResult BeginScanForChannels(AsyncCallback callback, object state);
        IAsyncResult BeginScanForChannels(AsyncCallback callback);
        IEnumerable<IRadioChannel> EndScanForChannels(IAsyncResult asyncResult);
    }
}
