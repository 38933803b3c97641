namespace TorvaDor.Connection
{
    /// <summary>
    /// What the instrument does when the client disconnects. Drivers compare the first four by
    /// value (0 keep running, 2 shut down, 3 restart the communication link).
    /// </summary>
    public enum DisconnectMode
    {
        KeepRunning = 0,
        Restart = 1,
        Shutdown = 2,
        RestartCommunication = 3,
        Standby,
        Silent,
        StateUndefined,
        Warm,
        CirronetRepairKey,
        // Other versions' names of the same modes: the SX-Series default and list, the mocks' default.
        GoToCharge = KeepRunning,
        Stop = KeepRunning,
        Normal = KeepRunning,
        Reboot = Restart
    }
}
