namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    /// <summary>
    /// Default is the first value and lets the instrument pick the camera.
    /// </summary>
    public enum CameraType
    {
        Default,
        Tele,
        Standard,
        Wide,
        Plummet,
        // Another version's names for the same cameras: the default (colour) camera, the
        // telescope's zoom, the overview (wide) camera, the second overview one and the plummet.
        Color = Default,
        Zoom = Tele,
        SecondaryOverview = Standard,
        Overview = Wide,
        RGB = Plummet,
    }
}
