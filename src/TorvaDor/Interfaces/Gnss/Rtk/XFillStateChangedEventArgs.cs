using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports a new xFill state.
    /// </summary>
    public class XFillStateChangedEventArgs : EventArgs
    {
        public XFillStateChangedEventArgs(XFillState xFillState)
        {
            XFillState = xFillState;
        }

        public XFillState XFillState { get; private set; }
    }
}
