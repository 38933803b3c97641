using System.Collections.Generic;
using TorvaDor.Interfaces.Vision.Image;

namespace TorvaDor.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// White balance, one of the supported types.
    /// </summary>
    public interface ICaptureParameterWhiteBalance : IGeneralCaptureParameter
    {
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes();
        bool IsSupported(WhiteBalanceType whiteBalanceType);
        WhiteBalanceType WhiteBalanceType { get; set; }
    }
}
