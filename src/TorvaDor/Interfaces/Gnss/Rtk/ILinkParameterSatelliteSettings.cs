namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Corrections by satellite.
    /// </summary>
    public interface ILinkParameterSatelliteSettings : ILinkParameter
    {
    }
}
