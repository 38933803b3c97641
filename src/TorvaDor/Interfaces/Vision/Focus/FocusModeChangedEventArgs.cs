using System;

namespace TorvaDor.Interfaces.Vision.Focus
{
    /// <summary>
    /// Reports the new focus mode.
    /// </summary>
    public class FocusModeChangedEventArgs : EventArgs
    {
        public FocusModeChangedEventArgs(FocusMode mode)
        {
            Mode = mode;
        }

        public FocusMode Mode { get; private set; }
    }
}
