/*
 * Carries one RTK error status code as an observation of type RtkStatus; the code is set once by
 * the constructor and only read afterwards.
 */
using TorvaDor.Interfaces.Gnss.Positioning;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Positioning
{
    public class RtkStatusObservation : IRtkStatusObservation
    {
        /// <param name="rtkErrorRTKErrorStatus">RTK Error code</param>
        public RtkStatusObservation(RTKErrorStatus rtkErrorRTKErrorStatus)
        {
            // Stored as given, with no check that it is a defined enum value.
            RTKErrorStatus = rtkErrorRTKErrorStatus;
        }

        public ObservationType ObservationType
        {
            get
            {
                return ObservationType.RtkStatus;
            }
        }

        public RTKErrorStatus RTKErrorStatus { get; private set; }
    }
}
