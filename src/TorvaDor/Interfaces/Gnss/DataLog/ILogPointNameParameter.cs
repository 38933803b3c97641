namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The name of the point logged.
    /// </summary>
    public interface ILogPointNameParameter : ILogParameter
    {
        string Name { get; set; }
    }
}
