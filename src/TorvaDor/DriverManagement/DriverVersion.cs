/*
 * Exposes the SDK version as a fixed string value.
 */
namespace TorvaDor.DriverManagement
{
    public static class DriverVersion
    {
        public static string SdkVersion => "2025.1.28484.68";
    }
}
