using System;

namespace TorvaDor.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Event data holding the newly active target, which is fixed at construction.
    /// </summary>
    public class TargetChangedEventArgs : EventArgs
    {
        public TargetChangedEventArgs( ITarget target )
        {
            Target = target;
        }

        ITarget target;
        public ITarget Target { get { return target; } private set { target = value; } }
    }
}
