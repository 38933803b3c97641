namespace TorvaDor.Connection
{
    /// <summary>
    /// The state of a sensor's or communicator's link. The connected state has several aliases used
    /// by drivers of different SDK versions.
    /// </summary>
    public enum ConnectionState
    {
        Disconnected,
        Connecting,
        Connected,
        Disconnecting,
        ConnectedLinkDown,
        Standby,
        SilentDisconnected,
        Error,
        ConnectionFailed,

        Online = Connected,
        ConnectionState_Connected = Connected,
        BTS_CS_Connected = Connected,
        DEVICE_CONNECTED = Connected
    }
}
