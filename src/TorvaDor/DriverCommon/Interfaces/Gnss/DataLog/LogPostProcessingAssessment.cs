/*
 * Captures one snapshot of post-processing assessment figures as an immutable logging info value,
 * tagged with the PostProcessingAssessment kind. All six values arrive through a single
 * constructor and are stored in readonly fields, so they never change afterwards and each property
 * just returns its field. A new set of figures needs a new instance.
 */
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public class LogPostProcessingAssessment : ILogPostProcessingAssessment
    {
        #region members
        /// <summary>
        /// Because these fields are readonly, the compiler allows assignment only inside the
        /// constructor.
        /// </summary>
        private readonly double _currentHorizontal;
        private readonly double _currentVertical;
        private readonly int _numberOfUsedSatellites;
        private readonly double _currentLoggingDuration;
        private readonly double _code;
        private readonly double _carrier;

        public LoggingInfoType LoggingInfoType
        {
            get
            {
                return LoggingInfoType.PostProcessingAssessment;
            }
        }
        public double CurrentHorizontal
        {
            get
            {
                return this._currentHorizontal;
            }
        }

        public double CurrentVertical
        {
            get
            {
                return this._currentVertical;
            }
        }

        public int NumberOfUsedSatellites
        {
            get
            {
                return this._numberOfUsedSatellites;
            }
        }

        public double CurrentLoggingDuration
        {
            get
            {
                return this._currentLoggingDuration;
            }
        }

        public double Code
        {
            get
            {
                return this._code;
            }
        }

        public double Carrier
        {
            get
            {
                return this._carrier;
            }
        }
        #endregion // members

        #region ctors
        /// <summary>
        /// Arguments map by position, and five of the six are doubles; only numberOfUsedSatellites
        /// is an int. Swapping currentHorizontal and currentVertical, or code and carrier,
        /// therefore still compiles and silently stores the values in the wrong properties.
        /// </summary>
        public LogPostProcessingAssessment(double currentHorizontal, double currentVertical, int numberOfUsedSatellites, double currentLoggingDuration, double code, double carrier)
        {
            this._currentHorizontal = currentHorizontal;
            this._currentVertical = currentVertical;
            this._numberOfUsedSatellites = numberOfUsedSatellites;
            this._currentLoggingDuration = currentLoggingDuration;
            this._code = code;
            this._carrier = carrier;
        }
        #endregion // ctors
    }
}
