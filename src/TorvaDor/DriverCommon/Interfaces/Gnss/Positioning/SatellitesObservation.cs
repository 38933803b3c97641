/*
 * Reports a satellite count as an observation of type Satellites, set once by the constructor.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class SatellitesObservation : ISatellitesObservation
    {
        public SatellitesObservation(int numberOfSatellites)
        {
            // Not range-checked: zero or a negative count is stored unchanged.
            NumberOfSatellites = numberOfSatellites;
        }

        public ObservationType ObservationType
        {
            get
            {
                return ObservationType.Satellites;
            }
        }

        public int NumberOfSatellites { get; private set; }
    }
}
