namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
  using System;
  using TorvaDor.Interfaces.Gnss.Rtk;

  /// <summary>
  /// Correction data source settings, which consist
  /// of real time extended corrections received via satellite
  /// </summary>
  public class CorrectionDataSourceRtxViaSatelliteSettings : ICorrectionDataSourceRtxViaSatelliteSettings
  {
    /// <summary>
    /// Gets the type of this object instance
    /// </summary>
    public CorrectionDataSourceType Type => CorrectionDataSourceType.RtxViaSatellite;
  }
}
