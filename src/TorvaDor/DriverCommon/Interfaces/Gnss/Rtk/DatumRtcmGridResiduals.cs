namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
  using System.Collections.Generic;
      using TorvaDor.Interfaces.Gnss.Rtk;
  /// <summary>
  /// Specifies a datum grid message
  /// </summary>
  public class DatumRtcmGridResiduals : IDatumRtcmGridResiduals
  {
  /// <summary>
  /// Message number. 6810 if RTCM message and not set if SCMRD
  /// </summary>
  public int MessageNumber { get; set; }

  /// <summary>
  /// Coordinate set to which the data in this message relate (to be aligned with EPSG recommendations)
  /// </summary>
  public int SystemIDNumber { get; set; }

  /// <summary>
  /// Indicates the type of interpolation used horizontally. It shall take on one of the following values with the specified meanings:
  ///   0 = bilinear interpolation;
  ///   1 = Ellipsoidal CTP.
  /// </summary>
  public int HorizontalShiftIndicator { get; set; }

  /// <summary>
  /// The VerticalShiftIndicator should take on one of the two following values:
  ///   0 = bilinear interpolation;
  ///   1 = vertical CTP.
  /// </summary>
  public int VerticalShiftIndicator { get; set; }

  /// <summary>
  /// Latitude of origin of grid area
  /// </summary>
  public double GridAreaLatOrigin { get; set; }

  /// <summary>
  /// Longitude of origin of grid area
  /// </summary>
  public double GridAreaLongOrigin { get; set; }

  /// <summary>
  /// Latitude grid spacing
  /// </summary>
  public double GridAreaLatSpacing { get; set; }

  /// <summary>
  /// Longitude grid spacing
  /// </summary>
  public double GridAreaLongSpacing { get; set; }

  /// <summary>
  /// Mean Meridian offset of the toal number of grid points in the Verticinal shift grid
  /// </summary>
  public double MeanLatOffset { get; set; }

  /// <summary>
  /// Mean Meridian offset of the total number of grid points in the Verticinal shift grid
  /// </summary>
  public double MeanLongOffset { get; set; }

  /// <summary>
  /// Mean Meridian offset of the total number of grid points in the Verticinal shift grid
  /// </summary>
  public double MeanAltOffset { get; set; }

  /// <summary>
  /// Meridian residual latitude offset list
  /// </summary>
  public IEnumerable<double>LatOffsets { get; set; }

  /// <summary>
  /// Meridian residual Longitude offset list
  /// </summary>
  public IEnumerable<double>LongOffsets { get; set; }

  /// <summary>
  /// Residual altitude offset list,  Vertical shift grid points, for northing going south top to bottom column then north
  /// </summary>
  public IEnumerable<double>AltOffsets { get; set; }

  /// <summary>
  /// The HorizontalInterpolationMethod should take on one of the these following values:
  ///   0 = bilinear interpolation (most common);
  ///   1 = CTP interpolation (inverse distance weighting using 4 offset representing closest direct offsets);
  /// </summary>
  public int HorizontalInterpolationMethod { get; set; }

  /// <summary>
  /// Indicates the type of interpolation used vertically. It shall take on one of the following values with the specified meanings:
  ///   0 = bilinear interpolation (most common);
  ///   1 = CTP interpolation;
  /// </summary>
  public int VerticalInterpolationMethod { get; set; }

  /// <summary>
  /// Indicated the quality of the Horizontal grid as of the grid creation
  /// </summary>
  public int HorizontalGridQualityIndicator { get; set; }

  /// <summary>
  /// Indicated the quality of the Vertical grid as of the grid creation
  /// </summary>
  public int VerticalGridQualityIndicator { get; set; }

  /// <summary>
  /// Used to relate the datum grid to the case of the test point measurement
  /// </summary>
  public int ModifiedJulianDate { get; set; }
  }
}
