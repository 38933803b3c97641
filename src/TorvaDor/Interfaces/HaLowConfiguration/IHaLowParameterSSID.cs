namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// The network name.
    /// </summary>
    public interface IHaLowParameterSSID : IHaLowParameter
    {
        string SSID { get; set; }
    }
}
