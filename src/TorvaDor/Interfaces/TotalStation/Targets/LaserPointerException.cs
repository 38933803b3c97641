/*
 * Raised when a target action requires the laser pointer to be off.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class LaserPointerException : TargetNotSupportedException
    {
        public LaserPointerException() : base("Laser pointer has to be disabled.") { }
    }
}
