namespace TorvaDor.Connection
{
    public interface IConnectionParameterPin : IConnectionParameter
    {
        string Pin { get; set; }
    }
}
