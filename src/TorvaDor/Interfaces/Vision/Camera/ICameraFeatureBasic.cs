namespace TorvaDor.Interfaces.Vision.Camera
{
    /// <summary>
    /// The basic feature every camera has.
    /// </summary>
    public interface ICameraFeatureBasic : ICameraFeature
    {
    }
}
