using System;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Reports a new xFill RTX state.
    /// </summary>
    public class XFillRTXStateChangedEventArgs : EventArgs
    {
        public XFillRTXStateChangedEventArgs(XFillRTXState xFillRTXState)
        {
            XFillRTXState = xFillRTXState;
        }

        public XFillRTXState XFillRTXState { get; private set; }
    }
}
