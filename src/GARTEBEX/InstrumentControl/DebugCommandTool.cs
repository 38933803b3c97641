using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using TorvaDor.Connection;

namespace GARTEBEX.InstrumentControl
{
    public static class DebugCommandTool
    {
        public static void SendLinkDown(IInstrumentControl instrument)
        {
            if (instrument is BrimetoInstrumentControl brimetoControl)
            {
                // Simulates the instrument reporting a link-down by raising the connection-state
                // handler directly with a null sender. Only BrimetoInstrumentControl instances are
                // affected; any other control is ignored.
                brimetoControl.OnConnectionStateChanged(null, new ConnectionStateChangedEventArgs(brimetoControl._sensor, TorvaDor.Connection.ConnectionState.ConnectedLinkDown));
            }
        }
    }
}
