/*
 * Event data for servo-focus state changes. The constructor takes only the state, and all setters
 * are private, so outside code cannot change values after construction.
 */
using System;

namespace TorvaDor.Interfaces.TotalStation.ServoFocusAdvanced
{
    public class ServoFocusStateChangedEventArgs : System.EventArgs
    {
        //CTORs
        public ServoFocusStateChangedEventArgs(ServoFocusState servofocusstate)
        {
            this.ServoFocusState = servofocusstate;
        }

        //Properties

        private ServoFocusState servoFocusState;
        /// <summary>
        /// This is the only property the constructor assigns.
        /// </summary>
        public ServoFocusState ServoFocusState { get { return servoFocusState; } private set { servoFocusState = value; } }

        private double positionSteps;
        public double PositionSteps { get { return positionSteps; } private set { positionSteps = value; } }

        private int distanceMeters;
        public int DistanceMeters { get { return distanceMeters; } private set { distanceMeters = value; } }
    }
}
