namespace TorvaDor.Connection
{
    /// <summary>
    /// Vendor specific diagnostic settings; a key the sensor does not know is ignored.
    /// </summary>
    public interface IConnectionParameterDiagnosticSettings : IConnectionParameter
    {
        void Set(string key, object value);
    }
}
