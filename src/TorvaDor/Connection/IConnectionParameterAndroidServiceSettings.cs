namespace TorvaDor.Connection
{
    public interface IConnectionParameterAndroidServiceSettings : IConnectionParameter
    {
    }
}
