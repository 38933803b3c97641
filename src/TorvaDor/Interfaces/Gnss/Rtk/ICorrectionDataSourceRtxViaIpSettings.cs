using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// RTX corrections over the internet.
    /// </summary>
    public interface ICorrectionDataSourceRtxViaIpSettings : ICorrectionDataSourceTCPSettings
    {
        IEnumerable<RTXDataStream> ListSupportedRTXDataStreams();
        RTXDataStream Stream { get; set; }
    }
}
