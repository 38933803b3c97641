namespace TorvaDor.Interfaces.Gnss.DataLog
{
    /// <summary>
    /// The code of the point logged.
    /// </summary>
    public interface ILogPointCodeParameter : ILogParameter
    {
        string Code { get; set; }
    }
}
