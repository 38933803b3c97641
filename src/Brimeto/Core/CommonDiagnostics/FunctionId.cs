namespace Brimeto.Core.CommonDiagnostics
{
    /// <summary>
    /// Functions of the diagnostics interface
    /// </summary>
    internal enum FunctionId : byte
    {
        /// <summary>
        /// Function ids start at 1 within this interface.
        /// </summary>
        GetTemperatures = 1,
        GetAdValues = 2,
        GetSysInfo = 3,
        SimCapabilityError = 4
    }
}
