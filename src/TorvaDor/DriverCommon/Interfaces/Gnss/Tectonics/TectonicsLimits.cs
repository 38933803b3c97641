namespace TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics
{
    /// <summary>
    /// Limits of the plate search in TectonicsPlateList.Evaluate.
    /// </summary>
    internal static class TectonicsLimits
    {
        /// <summary>
        /// How many of the best placed plates get their exact boundary distance: a plate, its
        /// parent and its grandparent, the three ranks of the plate table.
        /// </summary>
        internal const int AccurateCount = 3;
    }
}
