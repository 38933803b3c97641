namespace TorvaDor.Connection
{
    public interface IConnectionParameterSerialNumber : IConnectionParameter
    {
    }
}
