/*
 * Pairs a measurement type with an optional set of parameters, at most one per parameter type.
 */
using System.Collections.Generic;
using System.Linq;

namespace TorvaDor.Interfaces.TotalStation.Observations
{
    public class MeasurementSettings
    {
        public MeasurementSettings(MeasurementType measurementType)
        {
            this.MeasurementType = measurementType;
        }

        /// <summary>
        /// Chains to the single-argument constructor first, so the type is set before validation
        /// can throw.
        /// </summary>
        public MeasurementSettings(MeasurementType measurementType, IEnumerable<IMeasurementParameter> parameters)
            : this(measurementType)
        {
            if(parameters == null)
            {
                throw new System.ArgumentNullException("Parameters");
            }

            // Copies the sequence into an array once, so a lazy source is enumerated only once and
            // later changes to it are not seen. A null element makes p.Type throw
            // NullReferenceException.
            IMeasurementParameter[] measurementParameters = parameters.ToArray();
            // For example, types A, A and B give 2 distinct types against 3 items, so the
            // constructor throws.
            if (measurementParameters.Select(p => p.Type).Distinct().Count() != measurementParameters.Count())
            {
                throw new System.ArgumentException("Only one parameter per IMeasurementParameterType allowed.", "parameters");
            }

            this.parameters = measurementParameters;
        }

        private MeasurementType measurementType;
        public MeasurementType MeasurementType { get { return measurementType; } private set { measurementType = value; } }

        /// <summary>
        /// Starts as an empty sequence, so settings built without parameters enumerate to nothing
        /// rather than null.
        /// </summary>
        readonly IEnumerable<IMeasurementParameter> parameters = Enumerable.Empty<IMeasurementParameter>();
        public IEnumerable<IMeasurementParameter> MeasurementParameters { get { return parameters;}}
    }
}
