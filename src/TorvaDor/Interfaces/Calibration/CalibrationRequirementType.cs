namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// Kind of calibration requirement; every kind is one shared instance. The sensor families define the kinds.
    /// </summary>
    public class CalibrationRequirementType
    {
        /// <summary>
        /// Initializes a new instance of the CalibrationRequirementType class.
        /// </summary>
        /// <param name="name">The name of the requirement kind.</param>
        protected CalibrationRequirementType(string name)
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
