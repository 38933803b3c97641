namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Kind of calibration parameter; every kind is one shared instance. The sensor families add kinds in derived classes.
    /// </summary>
    public class CalibrationParameterType
    {
        public static readonly CalibrationParameterType IgnoreWarning = new CalibrationParameterType("Ignore Warning");
        public static readonly CalibrationParameterType ReportFilePath = new CalibrationParameterType("Report File Path");
        public static readonly CalibrationParameterType ValidityPeriod = new CalibrationParameterType("Validity Period");

        /// <summary>
        /// Initializes a new instance of the CalibrationParameterType class.
        /// </summary>
        /// <param name="name">The name of the parameter kind.</param>
        protected CalibrationParameterType(string name)
        {
            this.name = name;
        }

        private readonly string name;

        /// <inheritdoc />
        public override string ToString()
        {
            return name;
        }
    }
}
