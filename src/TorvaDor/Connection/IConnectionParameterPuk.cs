namespace TorvaDor.Connection
{
    public interface IConnectionParameterPuk : IConnectionParameter
    {
        string Puk { get; set; }
    }
}
