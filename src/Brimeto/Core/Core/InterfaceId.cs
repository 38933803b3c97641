namespace Brimeto.Core.Core
{
    /// <summary>
    /// Numbers of all interfaces framework
    /// </summary>
    internal enum InterfaceId : byte
    {
        /// <summary>
        /// Core XNP interface
        /// </summary>
        XnpInternal = 1,

        /// <summary>
        /// Interface to all device common commands
        /// </summary>
        DeviceCommon = 2,

        /// <summary>
        /// Interface to the file transfer
        /// </summary>
        FileTransfer = 16,

        /// <summary>
        /// Interface to the serial commands
        /// </summary>
        Serial = 23,

        /// <summary>
        /// Interface to 1-Wire management
        /// </summary>
        OneWireManagement = 24,

        /// <summary>
        /// Interface to common VarDisc commands
        /// </summary>
        Variables = 25,

        /// <summary>
        /// Common diagnostics interface which defines common commands
        /// </summary>
        CommonDiagnostics = 32,

        /// <summary>
        /// Interface to battery specific commands
        /// </summary>
        Battery = 96,

        /// <summary>
        /// Interface to supervisor management commands
        /// </summary>
        SupervisorManagement = 0xF8,

        /// <summary>
        /// Interface to burst test commands
        /// </summary>
        BurstTest = 0xFA,

        /// <summary>
        /// Interface to start and request the progress of commands which doesn’t start immediately
        /// </summary>
        CmdMgr = 0xFB,

        /// <summary>
        /// Interface to instrument connection defines commands for connecting slave stacks to master stack
        /// </summary>
        InstrumentConnect = 0xFC,

        /// <summary>
        /// Interface to wireless networking commands
        /// </summary>
        WirelessNetworking = 253,

        /// <summary>
        /// Interface to device specific diagnostic commands
        /// </summary>
        SupervisorDiagnostic = 254,

        /// <summary>
        /// Interface to common supervisor commands
        /// </summary>
        Supervisor = 0xFF
    }
}
