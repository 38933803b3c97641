namespace TorvaDor.Interfaces.HaLowConfiguration
{
    /// <summary>
    /// A HaLow parameter.
    /// </summary>
    public interface IHaLowParameter
    {
        HaLowParameterType Type { get; }
    }
}
