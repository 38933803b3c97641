using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// A correction source whose data format can be chosen.
    /// </summary>
    public interface ICorrectionDataSourceAdvanced : ICorrectionDataSource
    {
        IEnumerable<CorrectionDataFormat> ListSupportedCorrectionDataFormats();
        CorrectionDataFormat DataFormat { get; set; }
    }
}
