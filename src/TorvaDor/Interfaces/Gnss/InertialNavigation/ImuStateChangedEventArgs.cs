using System;

namespace TorvaDor.Interfaces.Gnss.InertialNavigation
{
    /// <summary>
    /// Reports a new state of the inertial unit.
    /// </summary>
    public class ImuStateChangedEventArgs : EventArgs
    {
        public ImuStateChangedEventArgs(MotionSensorState state)
        {
            State = state;
        }

        public MotionSensorState State { get; private set; }
    }
}
