using System;

namespace TorvaDor.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// Reports a new state of the electronic bubble.
    /// </summary>
    public class ElectronicBubbleStateChangedEventArgs : EventArgs
    {
        public ElectronicBubbleStateChangedEventArgs(MotionSensorState state)
        {
            State = state;
        }

        public MotionSensorState State { get; private set; }
    }
}
