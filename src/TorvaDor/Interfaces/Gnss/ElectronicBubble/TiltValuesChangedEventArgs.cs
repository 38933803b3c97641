using System;

namespace TorvaDor.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// Reports new tilt values.
    /// </summary>
    public class TiltValuesChangedEventArgs : EventArgs
    {
        public TiltValuesChangedEventArgs(TiltValues tiltValues)
        {
            TiltValues = tiltValues;
        }

        public TiltValues TiltValues { get; private set; }
    }
}
