/*
 * Holds a read-only snapshot of scan progress: a time estimate plus counts of points scanned,
 * remaining and predicted. The setters are private, so the values are fixed once a constructor has
 * run. Each constructor has a different starting point: an empty estimate, a fully given state, or
 * a prediction made before scanning.
 */
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Utilities.Time;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    public class ScanEstimate : IScanEstimate
    {
        private ITimeEstimate _timeEstimate;
        private int _pointsRemaining;
        private int _pointsScanned;
        private int _pointsPredicted;

        public ScanEstimate()
        {
            TimeEstimate = new TimeEstimate();
            PointsNumberRemaining = 0;
            PointsNumberScanned = 0;
            PointsNumberPredicted = 0;
        }
        /// <summary>
        /// The parameters come in the order scanned, remaining, predicted, which differs from the
        /// order the properties are assigned below. The counts are stored as given, without range
        /// checks.
        /// </summary>
        public ScanEstimate(TimeEstimate timeEstimate, int scanned, int remaining, int predicted)
        {
            TimeEstimate = timeEstimate;
            PointsNumberRemaining = remaining;
            PointsNumberScanned = scanned;
            PointsNumberPredicted = predicted;
        }

        /// <summary>
        /// For an estimate made before scanning starts: only the predicted time and the predicted
        /// point count are set, and the scanned and remaining counts stay 0.
        /// </summary>
        public ScanEstimate(System.TimeSpan predictedTime, int predictedPoints)
        {
            TimeEstimate = new TimeEstimate(predictedTime);
            PointsNumberRemaining = 0;
            PointsNumberScanned = 0;
            PointsNumberPredicted = predictedPoints;
        }

        /// <summary>
        /// Read-only to callers through ITimeEstimate, and only the constructors assign it.
        /// </summary>
        public ITimeEstimate TimeEstimate
        {
            get
            {
                return _timeEstimate;
            }
            private set
            {
                _timeEstimate = value;
            }
        }

        public int PointsNumberRemaining
        {
            get
            {
                return _pointsRemaining;
            }
            private set
            {
                _pointsRemaining = value;
            }
        }

        public int PointsNumberScanned
        {
            get
            {
                return _pointsScanned;
            }
            private set
            {
                _pointsScanned = value;
            }
        }

        public int PointsNumberPredicted
        {
            get
            {
                return _pointsPredicted;
            }
            private set
            {
                _pointsPredicted = value;
            }
        }
    }
}
