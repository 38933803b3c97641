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
        FiveMP,
        SixMP,
        SeventeenMP,
        Default = Unknown,
        Measurement = Measure,
        // GARTEBEX's names (BrimetoUtility.Convert) for the cameras its CameraType names.
        RGB = Unknown, RGBZoom = Tele, Zoom = Measure, NIR = Plummet,
        // The SX-Series driver's names for the ids its camera switches give them (0 the virtual
        // camera, 1 the telescope, 2 and 3 the excentric cameras, 4 the plummet, 5 the selector).
        Fac = Unknown, WIDE = Unknown, pano = Unknown,
        Field = Tele, INTRINSICS_VIEW = Tele, overview = Tele,
        FocusForDfc = Measure, MODEL_FEATURE_POINT = Measure, lrf = Measure,
        FocusForMm = Overview, TELEPHOTO = Overview, thermal = Overview,
        FocusForLm = Plummet, MODEL_FEATURE_POINT_2 = Plummet, Nadir = Plummet, embedded = Plummet,
        FocusForIs4Rgb = Laser, MULTI_CAMERA_SELECTION = Laser, fine = Laser,
        // The calibrations' names for the excentric cameras 1 to 3, in the order they list them.
        SaltireAndPatterns = Tele, CrosshairsAndPatterns = Measure, CrosshairsWithAll = Overview,
        Left = Tele, Right = Measure, Single = Overview,
        // The autofocus calibration's name for the telescope camera, whose autofocus calibration
        // it writes (and resets).
        Remote = Tele
    }
}
