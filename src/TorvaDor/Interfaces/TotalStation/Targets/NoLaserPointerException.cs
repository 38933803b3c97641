/*
 * Raised when a target action requires the laser pointer to be on.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class NoLaserPointerException : TargetNotSupportedException
    {
        public NoLaserPointerException() : base("Laser pointer must be enabled.") { }
    }
}
