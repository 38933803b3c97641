namespace TorvaDor.Connection
{
    public interface IConnectionParameterHaLowSettings : IConnectionParameter
    {
    }
}
