/*
 * Carries one SolutionType value as an observation whose ObservationType is SolutionType, fixed at
 * construction.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class SolutionTypeObservation : ISolutionTypeObservation
    {
        public SolutionTypeObservation(SolutionType solutionType)
        {
            // The constructor is the only place the property is assigned, so instances do not
            // change once built.
            SolutionType = solutionType;
        }

        public ObservationType ObservationType
        {
            get
            {
                return ObservationType.SolutionType;
            }
        }

        public SolutionType SolutionType { get; private set; }
    }
}
