/*
 * Exception with a caller-supplied message for a missing target.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class NoTargetException:SsiException
    {
        public NoTargetException(string message):base(message)
        {
        }
    }
}
