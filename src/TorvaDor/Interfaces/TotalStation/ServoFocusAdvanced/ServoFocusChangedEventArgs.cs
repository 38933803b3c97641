/*
 * Event data that carries one focus distance value to servo-focus handlers, fixed at construction.
 */
using System;

namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    public class ServoFocusChangedEventArgs : EventArgs
    {
        public ServoFocusChangedEventArgs(double focusDistance)
        {
            FocusDistance = focusDistance;
        }

        double focusDistance;
        public double FocusDistance { get { return focusDistance; } private set { focusDistance = value; } }
    }
}
