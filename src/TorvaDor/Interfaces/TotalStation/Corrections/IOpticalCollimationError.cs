namespace TorvaDor.Interfaces.TotalStation.Corrections
{
    /// <summary>
    /// Collimation error of the telescope optics.
    /// </summary>
    public interface IOpticalCollimationError : ICollimationError
    {
    }
}
