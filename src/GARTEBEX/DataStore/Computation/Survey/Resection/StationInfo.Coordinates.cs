namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    internal partial class StationInfo
    {
        /// <summary>
        /// Coordinates of the station, NaN where missing.
        /// </summary>
        public double X => _backsight.X.Raw;
        public double Y => _backsight.Y.Raw;
        public double Z => _backsight.Z.Raw;
    }
}
