/*
 * Exception with a caller-supplied message for a lost target.
 */
namespace TorvaDor.Interfaces.TotalStation.Targets
{
    public class TargetLostException : SsiException
    {
        public TargetLostException( string message )
            : base( message )
        { }
    }
}
