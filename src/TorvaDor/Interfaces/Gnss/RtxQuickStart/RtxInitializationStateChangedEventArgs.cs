using System;

namespace TorvaDor.Interfaces.Gnss.RtxQuickStart
{
    /// <summary>
    /// Reports a new state of an RTX quick start.
    /// </summary>
    public class RtxInitializationStateChangedEventArgs : EventArgs
    {
        public RtxInitializationStateChangedEventArgs(RtxInitializationState state)
        {
            State = state;
        }

        public RtxInitializationState State { get; private set; }
    }
}
