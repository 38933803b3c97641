/*
 * Wraps one RTXPositionType value, fixed at construction, as an observation whose ObservationType
 * is always RTXPositioningType.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RTXPositionTypeObservation : IRTXPositionTypeObservation
    {
        public ObservationType ObservationType
        {
            get { return ObservationType.RTXPositioningType; }
        }

        /// <summary>
        /// Assigned only in the constructor, so it never changes after the object is created.
        /// </summary>
        public RTXPositionType RtxPositionType { get; private set; }

        public RTXPositionTypeObservation(RTXPositionType rtxPositionType)
        {
            RtxPositionType = rtxPositionType;
        }
    }
}
