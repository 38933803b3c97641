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
        RGB,
        Color,
        Overview,
        SecondaryOverview,
        Zoom,
    }
}
