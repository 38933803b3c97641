namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// The shape of a frame. The values cross the native boundary as ints.
/// </summary>
public enum FrameTypeProxy {
  FT_Rectangular = 0,
  FT_RectangularHorizontalComplementary = 1,
  FT_Polygonal = 2,
  FT_Planar = 3,
  FT_Dome = 4,
  FT_Ring = 5,
  FT_Full = 6
}

}
