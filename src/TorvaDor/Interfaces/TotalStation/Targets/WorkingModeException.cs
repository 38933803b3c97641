/*
 * A target-not-supported case for operations blocked by the current working mode.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class WorkingModeException : TargetNotSupportedException
    {
        public WorkingModeException() : base("Operation is not allowed in current working mode.") { }
    }
}
