/*
 * Base for the laser-pointer and working-mode exceptions, so catching it also catches those.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class TargetNotSupportedException : SsiException
    {
        public TargetNotSupportedException() : this("Target does not support the desired action.") { }
        public TargetNotSupportedException(string message) : base(message) { }
    }
}
