namespace TorvaDor.Interfaces.Vision.Panorama
{
    /// <summary>
    /// Resolution of a panorama. Resolution1k, 2k and 4k are other names of Coarse, Medium and
    /// Fine.
    /// </summary>
    public enum PanoramaResolution
    {
        Coarse,
        Medium,
        Fine,
        RWC,
        Automatic,
        MidVGA,
        Resolution1k = Coarse,
        Resolution2k = Medium,
        Resolution4k = Fine
    }
}
