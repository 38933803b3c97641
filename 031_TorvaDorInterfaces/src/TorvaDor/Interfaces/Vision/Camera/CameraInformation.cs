namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// Identifies a camera of the instrument. The first values are those the native driver knows;
    /// the others are the names the drivers use for their own cameras, and a second spelling of a
    /// value is an alias.
    /// </summary>
    public enum CameraInformation
    {
        Unknown,
        Tele,
        Measure,
        Overview,
        Plummet,
        Laser,
        CrosshairsAndPatterns,
        CrosshairsWithAll,
        SaltireAndPatterns,
        Fac,
        Field,
        FocusForDfc,
        FocusForIs4Rgb,
        FocusForLm,
        FocusForMm,
        FiveMP,
        SixMP,
        SeventeenMP,
        INTRINSICS_VIEW,
        MODEL_FEATURE_POINT,
        MODEL_FEATURE_POINT_2,
        MULTI_CAMERA_SELECTION,
        TELEPHOTO,
        WIDE,
        Left,
        Right,
        Nadir,
        Single,
        Remote,
        NIR,
        RGB,
        RGBZoom,
        Zoom,
        embedded,
        fine,
        lrf,
        pano,
        thermal,
        Default = Unknown,
        Measurement = Measure,
        overview = Overview
    }
}
