namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    /// <summary>
    /// A priori accuracies of the resection. Variances are in rad² and m².
    /// </summary>
    internal static class ResectionDefine
    {
        /// <summary>
        /// Variance of a circle reading apart from centering: (1″)².
        /// </summary>
        public const double HorizCircleReadingWithoutCenteringError = 2.3513424748718008E-11;

        /// <summary>
        /// Variance of a horizontal distance apart from centering: (2 mm)².
        /// </summary>
        public const double HorizDistanceWithoutCenteringError = 4.0E-6;

        /// <summary>
        /// Centering errors of instrument and target, in metres.
        /// </summary>
        public const double CenteringError = 0.001;
        public const double TargetCenteringError = 0.001;

        /// <summary>
        /// The horizontal scale is held at 1 rather than solved for.
        /// </summary>
        public const bool FreeScale = false;
        public const double FixedScale = 1.0;
    }
}
