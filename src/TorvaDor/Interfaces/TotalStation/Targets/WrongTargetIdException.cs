/*
 * Exception with a caller-supplied message for a wrong target identifier.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class WrongTargetIdException : SsiException
    {
        public WrongTargetIdException(string message)
            : base(message)
        { }
    }
}
