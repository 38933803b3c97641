namespace TorvaDor.Interfaces.Utilities.Types
{
    /// <summary>
    /// Kinds of frames (the area to scan or capture). The names of the older interface versions stand for the same kinds.
    /// </summary>
    public enum FrameType
    {
        Rectangular,
        ComplementaryRectangular,
        Polygonal,
        Planar,
        Half,
        Full,
        RingAroundTheVerticalAxis,
        Rectangle,
        RectangularScan,
        Circle,
        Spherical,
        Horizontal,
        Vertical,
        Zone,
        FT_Rectangular = Rectangular,
        // The SX panorama's frame kinds: kFrame runs from the upper-left corner to the lower-right
        // one, kRectangle the reverse way round (PanoramaCapture.GetFrameCorners).
        kFrame = Rectangular,
        FT_RectangularHorizontalComplementary = ComplementaryRectangular,
        RectangularComplementary = ComplementaryRectangular,
        RectangularReverse = ComplementaryRectangular,
        kRectangle = ComplementaryRectangular,
        FT_Polygonal = Polygonal,
        kPolygon = Polygonal,
        FT_Planar = Planar,
        Plane = Planar,
        FT_Dome = Half,
        Dome = Half,
        kDome = Half,
        FT_Full = Full,
        FullDome = Full,
        kFrameFull = Full,
        FT_Ring = RingAroundTheVerticalAxis,
        Ring = RingAroundTheVerticalAxis,
        RingF360 = RingAroundTheVerticalAxis,
        kRing = RingAroundTheVerticalAxis,
        // GARTEBEX's names: the rectangle, the polygon, and the ring that its ring and ground frames create.
        FacingForward = Rectangular,
        FacingBack = Polygonal,
        North = RingAroundTheVerticalAxis
    }
}
