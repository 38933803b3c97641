/*
 * Computes the position of a free instrument setup (northing X, easting Y, elevation Z) by
 * resection from known stations. Callers register stations, attach horizontal and vertical angle
 * and distance observations to them by station ID, then call Compute. Compute first derives a
 * rough position from one of four closed-form constructions, chosen by which observations exist.
 * It then seeds each observation with that start position, inflates its variance for centering
 * errors and feeds it to a least-squares adjustment. Adjusted unknowns and their scaled standard
 * deviations are read back into the public properties, and Residual reads the adjustment state
 * Compute leaves behind, so it must come after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Computation.Survey.Resection.Math;
using GARTEBEX.DataStore.Computation.Survey.Resection.Observations;
using GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Computation.Survey.Resection
{
    /// <summary>
    /// Holds all state for one resection: the station list filled by AddStation, the observations
    /// hung on those stations, and the adjustment whose results Residual later reads.
    /// </summary>
    internal class SurveyControllerResection
    {
        // ---------------------------------------------
        //
        // Procected & Private Fields
        //
        // ---------------------------------------------

        private readonly LeastSquaresAdjustment _adjustment;
        /// <summary>
        /// Scale between measured horizontal distances and grid. It is 1 when the scale is free, or
        /// the caller's fixed scale otherwise, with NaN replaced by 1. Compute overwrites it with
        /// the adjusted scale unknown when one comes back, and ScaleFactorHorizontalDistance
        /// exposes its reciprocal.
        /// </summary>
        private double _scaleFactor;
        /// <summary>
        /// Known stations in AddStation order; the selection properties below scan them in this
        /// order, so the first qualifying stations are the ones the initial estimates use. IDs are
        /// not checked for duplicates, and the Add observation methods attach to the first station
        /// with a matching ID.
        /// </summary>
        private readonly List<StationInfo> _stations;

        // ---------------------------------------------
        //
        // Public Contructor
        //
        // ---------------------------------------------

        public SurveyControllerResection( double centeringError, double targetCenteringError, bool freeScale, double fixedScale )
        {
            this._adjustment = new LeastSquaresAdjustment();
            this._stations = new List<StationInfo>();

            this.CenteringError = centeringError;
            this.TargetCenteringError = targetCenteringError;
            this.FreeScale = freeScale;

            // A free scale starts at 1; otherwise the given value is kept, and Compute passes
            // !FreeScale together with this value to every horizontal distance observation.
            if (this.FreeScale)
                this._scaleFactor = 1;
            else
            {
                if (Double.IsNaN( fixedScale ))
                    fixedScale = 1.0;

                this._scaleFactor = fixedScale;
            }

            this.X = this.Y = this.Z = this.XStdDev = this.YStdDev = this.ZStdDev = Double.NaN;
        }


        // ---------------------------------------------
        //
        // Public API Methods
        //
        // ---------------------------------------------

        public double CenteringError { get; }
        /// <summary>
        /// Both centering errors are lengths: Compute adds their squares to distance variances and,
        /// divided by the squared start distance, to horizontal angle variances.
        /// </summary>
        public double TargetCenteringError { get; }

        /// <summary>
        /// Survey Horizontal Measurement Scale Factor 
        /// from map-to-ground mesurement.
        /// </summary>
        public double ScaleFactorHorizontalDistance => (1.0 / this._scaleFactor);
        /// <summary>
        /// Standard deviations here and below are the square root of the adjusted variance times
        /// the reference factor of the unknown's group: horizontal for X, Y, scale and orientation,
        /// and vertical for Z.
        /// </summary>
        public double ScaleFactorStdDev { get; private set; }
        /// <summary>
        /// Orientation added to an observed horizontal angle gives the grid azimuth to a station;
        /// Compute starts it as azimuth minus angle, and Residual uses it the same way.
        /// </summary>
        public double Orientation { get; private set; }
        public double OrientationStdDev { get; private set; }
        public bool FreeScale { get; private set; }

        /// <summary>
        /// X is northing and Y easting throughout: azimuths are formed as Atan2(easting difference,
        /// northing difference) and X is filled from the north unknown. NaN means not yet
        /// determined.
        /// </summary>
        public double X { get; private set; } = Double.NaN;
        public double XStdDev { get; private set; } = Double.NaN;

        public double Y { get; private set; } = Double.NaN;
        public double YStdDev { get; private set; } = Double.NaN;

        public double Z { get; private set; } = Double.NaN;
        public double ZStdDev { get; private set; } = Double.NaN;


        /// <summary>
        /// Stores a known point whose X, Y and Z come from position; observations can only be
        /// attached once the station exists.
        /// </summary>
        public void AddStation( int id, Point3 position )
        {
            StationInfo info = new StationInfo( id, position );
            this._stations.Add( info );
        }

        /// <summary>
        /// Attaches a horizontal distance to the first station with this ID; an unknown ID drops
        /// the observation without notice. The station's plan coordinates are passed into the
        /// observation at this call, as doubles by value.
        /// </summary>
        public void AddHzDistance( int id, double hzDistance, double hzDistStdErr )
        {
            StationInfo station = (from x in this._stations
                where x.ID == id
                select x).FirstOrDefault();
            if (station != null)
            {
                HzDistanceObservation observation =
                    new HzDistanceObservation( id, hzDistance, station.X, station.Y );
                observation.VarCov = new SymmetricMatrix( 1 );
                // A one-element variance holding the squared standard error, e.g. 0.004 gives
                // 0.000016; Compute later reads element [0, 0] and adds centering terms to it.
                observation.VarCov[ 0, 0 ] = hzDistStdErr * hzDistStdErr;

                station.Observations.Add( observation );
            }
        }

        /// <summary>
        /// Same pattern for a vertical distance, passing only the station elevation.
        /// </summary>
        public void AddVtDistance( int id, double vtDistance, double vtDistStdErr )
        {
            StationInfo station = (from x in this._stations
                where x.ID == id
                select x).FirstOrDefault();
            if (station != null)
            {
                VtDistanceObservation observation =
                    new VtDistanceObservation( id, vtDistance, station.Z );
                observation.VarCov = new SymmetricMatrix( 1 );
                observation.VarCov[ 0, 0 ] = vtDistStdErr * vtDistStdErr;

                station.Observations.Add( observation );
            }
        }

        /// <summary>
        /// Vertical angle observations carry all three station coordinates plus instrument and
        /// target heights.
        /// </summary>
        public void AddVtAngle( int id, double vtAngle, double vtAngleStdErr, double instrumentheight, double targetheight )
        {
            StationInfo station = (from x in this._stations
                where x.ID == id
                select x).FirstOrDefault();
            if (station != null)
            {
                VtAngleObservation observation =
                    new VtAngleObservation( id, vtAngle, station.X, station.Y, station.Z, instrumentheight, targetheight );
                observation.VarCov = new SymmetricMatrix( 1 );
                observation.VarCov[ 0, 0 ] = vtAngleStdErr * vtAngleStdErr;

                station.Observations.Add( observation );
            }
        }

        /// <summary>
        /// Horizontal angle observations take only the plan coordinates.
        /// </summary>
        public void AddHzAngle( int id, double hzAngle, double hzAngleStdErr )
        {
            StationInfo station = (from x in this._stations
                where x.ID == id
                select x).FirstOrDefault();
            if (station != null)
            {
                HzAngleObservation observation = new HzAngleObservation( id, hzAngle, station.X, station.Y );
                observation.VarCov = new SymmetricMatrix( 1 );
                observation.VarCov[ 0, 0 ] = hzAngleStdErr * hzAngleStdErr;

                station.Observations.Add( observation );
            }
        }

        /// <summary>
        /// Returns false when no start position can be formed, when the adjustment throws, or when
        /// no coordinate comes back; on true the properties hold adjusted values. Standard
        /// deviations are not reset here.
        /// </summary>
        public bool Compute()
        {
            this.Y = this.Z = this.X = Double.NaN;
            // Indexed by EstimationType value (0 to 4), so each construction is tried at most once
            // per call.
            bool[] alreadyUsed = new bool[5];

            EstimationType estType;
            // Each pass picks the first untried construction, in this priority, whose station
            // counts allow it: two stations with angle and distance, three angles, three
            // distances, then one angle-plus-distance station with a second angle station. A
            // construction can decline degenerate geometry and leave X and Y NaN, so the loop
            // retries until a position exists or nothing is left.
            do
            {
                estType = EstimationType.Invalid;

                if ((this.StationsWithHzAngleAndHzDistance.Count >= 2) && (estType == EstimationType.Invalid) &&
                    (!alreadyUsed[3]))
                {
                    estType = EstimationType.TwoPointAngularAndDistance;
                }

                if ((this.StationsWithHzAngle.Count >= 3) && (estType == EstimationType.Invalid) && (!alreadyUsed[1]))
                {
                    estType = EstimationType.ThreePointAngular;
                }

                if ((this.StationsWithHzDistance.Count >= 3) && (estType == EstimationType.Invalid) && (!alreadyUsed[2]))
                {
                    estType = EstimationType.ThreePointDistance;
                }

                if ((this.StationsWithHzDistanceOrHzAngle.Count >= 2) && (estType == EstimationType.Invalid) &&
                    (!alreadyUsed[4]))
                {
                    estType = EstimationType.TwoPointOneHzDistanceOneHzAngle;
                }

                if (estType != EstimationType.Invalid)
                {
                    this.InitialEstimate( estType );
                    // The type is marked even if it produced no position, so the next pass falls
                    // through to a lower-priority construction. InitialEstimate also seeds Z each
                    // time it runs, so Z can be set while X stays NaN.
                    alreadyUsed[ (int)estType ] = true;
                }
            } while ((Double.IsNaN( this.X )) && (Double.IsNaN( this.Y )) && (estType != EstimationType.Invalid));

            // A Z-only result passes, so a height-only solution still proceeds with the vertical
            // distance observations.
            if ((Double.IsNaN( this.X )) && (Double.IsNaN( this.Y )) && (Double.IsNaN( this.Z )))
                return false;

            // The orientation start value is taken once, from the first horizontal angle met, and
            // reused for every later angle observation.
            double startOrientation = Double.NaN;
            foreach (StationInfo station in this._stations)
            {
                foreach (var observation in station.Observations)
                {
                    // Observations whose needed start coordinates are still NaN are skipped, never
                    // added to the adjustment.
                    if (observation is HzAngleObservation)
                    {
                        HzAngleObservation obs = observation as HzAngleObservation;
                        if (!Double.IsNaN( this.X ))
                        {
                            // Differences run from the estimated setup to the station, so
                            // Atan2(east, north) is the grid azimuth toward it; minus the observed
                            // angle this gives the orientation.
                            double DNorthing = obs.StationNorthing - this.X;
                            double DEasting = obs.StationEasting - this.Y;
                            double squareDist = DNorthing * DNorthing + DEasting * DEasting;

                            if (Double.IsNaN( startOrientation ))
                                startOrientation = ((Angle)System.Math.Atan2( DEasting, DNorthing )).Hemisphere().Raw -
                                                   obs.HorizontalAngle;

                            obs.SetStartValues( this.X, this.Y, startOrientation );

                            var obsForCorrelation = new List<BaseObservation> {obs};

                            SymmetricMatrix varcov = obs.VarCov;
                            SymmetricMatrix crossVarCov = new SymmetricMatrix( 1 );
                            // Centering errors are lengths, so dividing their squared sum by the
                            // squared distance turns them into an angular variance. Example:
                            // centering 0.002 and 0.003 at distance 100 add (0.000004 + 0.000009)
                            // / 10000 = 1.3e-9.
                            crossVarCov[ 0, 0 ] = varcov[ 0, 0 ] +
                                                  (System.Math.Pow( this.CenteringError, 2 ) + System.Math.Pow( this.TargetCenteringError, 2 ))
                                                  / squareDist;

                            // Horizontal Angle Variance Parameter, 
                            // centering errors added before travelling through circle queue.
                            this._adjustment.AddCorrelatedObservations(
                                new ObservationWithCovariance( obsForCorrelation, crossVarCov, "Horizontal Measurements" ) );
                        }
                    }

                    else if (observation is HzDistanceObservation)
                    {
                        HzDistanceObservation obs = observation as HzDistanceObservation;
                        if (!Double.IsNaN( this.X ))
                        {
                            obs.SetStartValues( this.X, this.Y, !this.FreeScale, this._scaleFactor );

                            var obsForCorrelation = new List<BaseObservation> {obs};

                            SymmetricMatrix varcov = observation.VarCov;
                            SymmetricMatrix crossVarCov = new SymmetricMatrix( 1 );
                            // Distances take the centering variances directly, both being lengths.
                            // Example: standard error 0.004 with centering 0.002 and 0.003 gives
                            // 0.000016 + 0.000004 + 0.000009 = 0.000029.
                            crossVarCov[ 0, 0 ] = varcov[ 0, 0 ] + System.Math.Pow( this.CenteringError, 2 ) +
                                                    System.Math.Pow( this.TargetCenteringError, 2 );


                            // Grid Observation Variance Parameter, 
                            // center errors added before correction to grid scale.
                            this._adjustment.AddCorrelatedObservations(
                                new ObservationWithCovariance( obsForCorrelation, crossVarCov, "Horizontal Measurements" ) );
                        }
                    }
                    else if (observation is VtDistanceObservation)
                    {
                        VtDistanceObservation obs = observation as VtDistanceObservation;

                        if (!Double.IsNaN( this.Z ))
                        {
                            // Vertical distances need only Z and keep their own variance, with no
                            // centering term.
                            obs.SetStartValues( this.Z );

                            var obsForCorrelation = new List<BaseObservation> {obs};

                            // Elevation Distance-Variance
                            this._adjustment.AddCorrelatedObservations(
                                new ObservationWithCovariance( obsForCorrelation, obs.VarCov, "Vertical Measurements" ) );
                        }
                    }
                    else if (observation is VtAngleObservation)
                    {
                        VtAngleObservation obs = observation as VtAngleObservation;

                        // Needs both a plan position and a height.
                        if ((!Double.IsNaN( this.X )) && (!Double.IsNaN( this.Z )))
                        {
                            obs.SetStartValues( this.X, this.Y, this.Z );

                            // Plan distance from the estimated setup to the station, floored at
                            // 30; the angular variance times this distance squared becomes a
                            // length-squared variance. Example: a sight of 10 uses 30, so 1e-8
                            // becomes 9e-6.
                            double startDist = new Vector(new[] { this.X - obs.StationNorthing, this.Y - obs.StationEasting }).Distance;

                            if (startDist <= 30.0)
                                startDist = 30.0;

                            var obsForCorrelation = new List<BaseObservation> { obs };

                            SymmetricMatrix varcov = observation.VarCov;
                            SymmetricMatrix crossVarCov = new SymmetricMatrix( 1 );
                            crossVarCov[ 0, 0 ] = varcov[ 0, 0 ] * startDist * startDist;

                            this._adjustment.AddCorrelatedObservations(
                                new ObservationWithCovariance( obsForCorrelation,crossVarCov, "Vertical Measurements" ) );
                        }
                    }
                    else
                    {
                        // Any other observation subclass on a station ends Compute with this
                        // exception rather than a false result, since it is raised outside the try
                        // block.
                        throw new InvalidOperationException( "Unsupported observation type" );
                    }
                }
            }

            // Any exception from the adjustment is reported as false; X, Y and Z then keep the
            // initial estimates.
            try
            {
                this._adjustment.Adjust();
            }
            catch (Exception)
            {
                return false;
            }

            // Each group's reference factor scales that group's standard deviations below; the
            // group names must match the strings used when adding observations.
            double horizontalrefvarfactor = this._adjustment.VariaranceGroups["Horizontal Measurements"].ReferenceFactor;
            double verticalrefvarfactor = this._adjustment.VariaranceGroups["Vertical Measurements"].ReferenceFactor;

            // Only the first unknown of each correlated set is read, with its own diagonal
            // variance; unknown kinds not listed here are ignored.
            foreach (CorrelatedUnknowns unknownWithCorrelate in this._adjustment.CorrelatedUnknowns)
            {
                var unkn = unknownWithCorrelate.UnknList[0];
                if (unkn is Unknown_North)
                {
                    this.X = unkn.Value;
                    this.XStdDev = horizontalrefvarfactor * System.Math.Sqrt( unknownWithCorrelate.AdjustedVarianceCovariance[ 0, 0 ] );
                }
                else if (unkn is Unknown_East)
                {
                    this.Y = unkn.Value;
                    this.YStdDev = horizontalrefvarfactor * System.Math.Sqrt( unknownWithCorrelate.AdjustedVarianceCovariance[ 0, 0 ] );
                }
                else if (unkn is Unknown_Elevation)
                {
                    this.Z = unkn.Value;
                    this.ZStdDev = verticalrefvarfactor * System.Math.Sqrt( unknownWithCorrelate.AdjustedVarianceCovariance[ 0, 0 ] );
                }
                else if (unkn is Unknown_HorizontalScale)
                {
                    // Overwrites the start scale, so ScaleFactorHorizontalDistance now reports the
                    // reciprocal of the adjusted value.
                    this._scaleFactor = unkn.Value;
                    this.ScaleFactorStdDev = horizontalrefvarfactor * System.Math.Sqrt( unknownWithCorrelate.AdjustedVarianceCovariance[ 0, 0 ] );
                }
                else if (unkn is Unknown_Orientation)
                {
                    this.Orientation = unkn.Value;
                    this.OrientationStdDev = horizontalrefvarfactor * System.Math.Sqrt( unknownWithCorrelate.AdjustedVarianceCovariance[ 0, 0 ] );
                }
            }

            if ((Double.IsNaN( this.X )) && (Double.IsNaN( this.Y )) && (Double.IsNaN( this.Z )))
                return false;

            return true;
        }

        /// <summary>
        /// Reports misclosures for one station ID from the observations Compute put into the
        /// adjustment, so it must run after Compute. Outputs with no data stay NaN, and true is
        /// returned once any matching observation or derived check is found. For a repeated
        /// observation type, the last one in adjustment order wins.
        /// </summary>
        public bool Residual( int id, out double northingResidual, out double eastingResidual, out double elevationResidual,
            out double hzDistanceResidual, out double vtDistanceResidual, out double hzAngleResidual,
            out double vtAngleResidual )
        {
            bool haveEstimates = false;
            northingResidual = eastingResidual = elevationResidual = Double.NaN;
            hzDistanceResidual = vtDistanceResidual = vtAngleResidual = hzAngleResidual = Double.NaN;

            // Standard Deviation Factor
            var horizontalRefVarFactor = this._adjustment.VariaranceGroups["Horizontal Measurements"].ReferenceFactor;
            // A NaN reference factor for a group suppresses every residual of that group's
            // observation types.
            var verticalRefVarFactor = this._adjustment.VariaranceGroups["Vertical Measurements"].ReferenceFactor;

            double baseStationHzAngle = Double.NaN;
            double baseMeasHzDist = Double.NaN;
            double baseMeasVtDist = Double.NaN;
            double baseStationNorthing = Double.NaN;
            double baseStationEasting = Double.NaN;
            double baseStationElevation = Double.NaN;

            // Only the first observation of each correlated set is checked, which covers every set
            // Compute builds, since each holds one observation.
            foreach (ObservationWithCovariance observationWithCovariance in this._adjustment.CorrelatedObservations)
            {
                BaseObservation observation = observationWithCovariance.Observations[0];
                if (observation.ID == id)
                {
                    if (observation is VtDistanceObservation && !Double.IsNaN( verticalRefVarFactor ))
                    {
                        var obs = observation as VtDistanceObservation;
                        vtDistanceResidual = obs.ObservedMinusComputed;
                        baseMeasVtDist = obs.VerticalDistance;
                        baseStationElevation = obs.StationElevation;
                        haveEstimates = true;
                    }

                    if (observation is VtAngleObservation && !Double.IsNaN( verticalRefVarFactor ))
                    {
                        var obs = observation as VtAngleObservation;
                        // Compute scaled this observation's variance by a squared distance; here
                        // its misclosure is divided by a distance, the current slope distance
                        // times the sine of the vertical angle.
                        double verticalPolarDistance = obs.CurrentSlopeDistance_EDM_to_Prism *
                                                       System.Math.Sin( obs.VerticalAngle );
                        vtAngleResidual = obs.ObservedMinusComputed / verticalPolarDistance;
                        haveEstimates = true;
                    }

                    if (observation is HzDistanceObservation && !Double.IsNaN( horizontalRefVarFactor ))
                    {
                        var obs = observation as HzDistanceObservation;
                        hzDistanceResidual = obs.ObservedMinusComputed;
                        baseMeasHzDist = obs.HorizontalDistance;
                        baseStationNorthing = obs.StationNorthing;
                        baseStationEasting = obs.StationEasting;
                        haveEstimates = true;
                    }

                    // The observed angle is kept for the polar position check below.
                    if (observation is HzAngleObservation && !Double.IsNaN( horizontalRefVarFactor ))
                    {
                        var obs = observation as HzAngleObservation;
                        hzAngleResidual = obs.ObservedMinusComputed;
                        baseStationHzAngle = obs.HorizontalAngle;
                        haveEstimates = true;
                    }
                }
            }

            // Compute Northing/Easting Polar method using relative orientation/scale.
            if (!Double.IsNaN( baseStationHzAngle ) && !Double.IsNaN( baseMeasHzDist ) && !Double.IsNaN( this.X ))
            {
                // Polar check: orientation plus observed angle is the azimuth, and the scaled
                // distance along it from the adjusted setup should land on the station. Example: X
                // = 1000, Y = 2000, orientation 0, angle π/2, distance 100 and scale factor 1 give
                // (1000, 2100). A station at (1000.02, 2099.97) then yields residuals 0.02 and
                // -0.03.
                double orient = this.Orientation + baseStationHzAngle;
                double computedX = this.X + this.ScaleFactorHorizontalDistance * baseMeasHzDist *
                                  System.Math.Cos( orient );
                double computedY = this.Y + this.ScaleFactorHorizontalDistance * baseMeasHzDist *
                                  System.Math.Sin( orient );

                northingResidual = baseStationNorthing - computedX;
                eastingResidual = baseStationEasting - computedY;

                haveEstimates = true;
            }

            // Uses the same relation as the initial Z seed, station Z minus vertical distance.
            // Example: Z = 100, vertical distance 5 and station at 105.01 give 0.01.
            if (!Double.IsNaN( baseMeasVtDist ) && !Double.IsNaN( this.Z ))
            {
                double computedZ = this.Z + baseMeasVtDist;
                elevationResidual = baseStationElevation - computedZ;

                haveEstimates = true;
            }

            return (haveEstimates);
        }


        // ---------------------------------------------
        //
        // Procected & Private API Methods
        //
        // ---------------------------------------------


        private IList<StationInfo> StationsWithHzAngleAndHzDistance
        {
            // There are enough station angles + distances to use the law of cosines.
            get
            {
                // Stations in insertion order that carry a horizontal angle, a horizontal distance
                // and plan coordinates; the two-station angle-and-distance construction uses the
                // first two.
                var ret = new List<StationInfo>();
                foreach (var station in this._stations)
                {
                    if (station.HasHzAngle && station.HasHzDistance && station.Has2D)
                        ret.Add( station );
                }
                return (ret);
            }
        }

        /// <summary>
        /// Returns at most two stations: the first with angle, distance and plan coordinates, then
        /// the first other station with an angle and plan coordinates. If no station has both angle
        /// and distance, the result holds at most one station, so that construction cannot run.
        /// </summary>
        private IList<StationInfo> StationsWithHzDistanceOrHzAngle
        {
            // There are enough angles and distances to use the law of cosines.
            get
            {
                var ret = new List<StationInfo>();
                var alternateStations = new List<StationInfo>( this._stations );

                foreach (var station in alternateStations)
                {
                    if (station.HasHzAngle && station.HasHzDistance && station.Has2D)
                    {
                        ret.Add( station );
                        // The removal inside the foreach is followed at once by break, so the
                        // enumerator is never advanced after the list changes.
                        alternateStations.Remove( station );
                        break;
                    }
                }

                foreach (var station in alternateStations)
                {
                    if (station.HasHzAngle && station.Has2D)
                    {
                        ret.Add( station );
                        break;
                    }
                }

                return (ret);
            }
        }

        /// <summary>
        /// Orders qualifying stations by whole-circle angle ascending, ties by descending ID, so
        /// ThreePointAngular takes the three smallest angles with the first as reference direction.
        /// </summary>
        private IList<StationInfo> StationsWithHzAngle
        {
            // There are enough station angles to compute pairwise point-2-point directions.
            get
            {
                SortedList<AngleStationKey, StationInfo> ret = new SortedList<AngleStationKey, StationInfo>();
                foreach (var station in this._stations)
                {
                    // SortedList.Add throws ArgumentException when two keys compare equal, which
                    // means the same ID with the same normalized angle.
                    if (station.HasHzAngle && station.Has2D)
                        ret.Add( new AngleStationKey( station.ID, station.HzAngle ), station );
                }
                return (ret.Values);
            }
        }

        /// <summary>
        /// Insertion-order stations with a horizontal distance and plan coordinates;
        /// ThreePointDistance uses the first three.
        /// </summary>
        private IList<StationInfo> StationsWithHzDistance
        {
            // There are enough station distances to compute shared closing triangle edge points.
            get
            {
                var ret = new List<StationInfo>();
                foreach (var station in this._stations)
                {
                    if (station.HasHzDistance && station.Has2D)
                        ret.Add( station );
                }
                return (ret);
            }
        }

        /// <summary>
        /// Feeds the first Z seed: stations with a vertical distance and a known height.
        /// </summary>
        private IList<StationInfo> StationsWithVtDistance
        {
            // There are enough vertical distances to compute an the elevation Z.
            get
            {
                var ret = new List<StationInfo>();
                foreach (var station in this._stations)
                {
                    if ((station.HasVtDistance) && (station.Has3D))
                        ret.Add( station );
                }
                return (ret);
            }
        }
        
        /// <summary>
        /// The fallback Z seed also needs plan coordinates, because the height comes from the
        /// horizontal distance to the estimated setup.
        /// </summary>
        private IList<StationInfo> StationsWithVtAngle
        {
            // There are enough vertical angles to compute Z.
            get
            {
                var ret = new List<StationInfo>();
                foreach (var station in this._stations)
                {
                    if ((station.HasVtAngle) && (station.Has3D) && (station.Has2D))
                        ret.Add( station );
                }
                return (ret);
            }
        }

        // ---<< Private Static Helper Classes >>---

        private enum EstimationType
        {
            /// <summary>
            /// Values double as indices into Compute's alreadyUsed array, so they must stay within
            /// 0 to 4.
            /// </summary>
            Invalid = 0,
            ThreePointAngular = 1,
            ThreePointDistance = 2,
            TwoPointAngularAndDistance = 3,
            TwoPointOneHzDistanceOneHzAngle = 4
        }

        /// <summary>
        /// Sort key for StationsWithHzAngle; a NaN angle is keyed as 0.
        /// </summary>
        private class AngleStationKey : IComparable
        {
            private readonly int _stationID;
            private readonly double _angle;


            public AngleStationKey( int id, double angle )
            {
                this._stationID = id;
                if (Double.IsNaN( angle ))
                    this._angle = 0;
                else
                    this._angle = angle;
            }


            public int CompareTo( object obj )
            {
                AngleStationKey angleStationKey = obj as AngleStationKey;
                if (angleStationKey == null)
                    throw new ArgumentException( "obj is not of type AngleStationKey" );

                // Compares WholeCircle-normalized angles, whereas Equals compares raw angles;
                // SortedList orders keys and detects duplicates through CompareTo.
                if (angleStationKey._angle.WholeCircle() < this._angle.WholeCircle())
                    return (1);
                else if (angleStationKey._angle.WholeCircle() > this._angle.WholeCircle())
                    return (-1);
                else
                    return (angleStationKey._stationID.CompareTo( this._stationID ));
            }

            public override bool Equals( object obj )
            {
                AngleStationKey angleStationKey = obj as AngleStationKey;
                if (angleStationKey == null)
                    return (false);

                if (this._stationID != angleStationKey._stationID)
                    return (false);
                if (this._angle != angleStationKey._angle)
                    return (false);

                return (true);
            }

            /// <summary>
            /// Combines the same raw fields Equals compares.
            /// </summary>
            public override int GetHashCode()
            {
                return (this._stationID.GetHashCode() + this._angle.GetHashCode());
            }
        }

        /// <summary>
        /// Two candidate points ordered by their separation, used by ThreePointDistance to find the
        /// closest pair of circle intersections.
        /// </summary>
        private class CoordSet : IComparable
        {
            public CoordSet( double x1, double y1, double x2, double y2 )
            {
                this.X1 = x1;
                this.Y1 = y1;
                this.X2 = x2;
                this.Y2 = y2;
            }

            public double X1;
            public double Y1;
            public double X2;
            public double Y2;

            public double Separation
            {
                get
                {
                    return (System.Math.Sqrt(
                        (System.Math.Pow( (this.X2 - this.X1), 2 ) + System.Math.Pow( (this.Y2 - this.Y1), 2 )) ));
                }
            }

            /// <summary>
            /// Sorts ascending by separation, with a NaN separation placed after any number; the
            /// argument is cast directly, so it must be a CoordSet.
            /// </summary>
            public int CompareTo( object obj )
            {
                double testSep = ((CoordSet)obj).Separation;
                double mySep = this.Separation;

                if ((!Double.IsNaN( testSep )) && (!Double.IsNaN( mySep )))
                {
                    if (mySep < testSep)
                        return (-1);
                    else if (mySep > testSep)
                        return (1);
                    else
                        return (0);
                }
                else if (Double.IsNaN( testSep ))
                {
                    return (-1);
                }
                else if (Double.IsNaN( mySep ))
                {
                    return (1);
                }
                else
                {
                    return (0);
                }
            }
        }

        // ---<< Private Methods >>---

        private void InitialEstimate( EstimationType type )
        {
            // Each branch only sets X and Y and leaves them NaN when its geometry is degenerate;
            // the Z seeding at the end runs for every type.
            if (type == EstimationType.ThreePointAngular)
            {
                var stationsWithHzAngle = this.StationsWithHzAngle;
                if (stationsWithHzAngle.Count < 3)
                    return;

                // Station 0 is the reference direction: hzAng1 and hzAng2 are the observed angles
                // from it to stations 1 and 2.
                double hzAng1 = stationsWithHzAngle[1].HzAngle - stationsWithHzAngle[0].HzAngle;
                double dN1 = stationsWithHzAngle[1].X - stationsWithHzAngle[0].X;
                double dE1 = stationsWithHzAngle[1].Y - stationsWithHzAngle[0].Y;

                double hzAng2 = stationsWithHzAngle[2].HzAngle - stationsWithHzAngle[0].HzAngle;
                double dN2 = stationsWithHzAngle[2].X - stationsWithHzAngle[0].X;
                double dE2 = stationsWithHzAngle[2].Y - stationsWithHzAngle[0].Y;

                // Gives up when both differences are multiples of π, or when hzAng1 is ±2π; these
                // are exact float comparisons.
                if ((hzAng1 == 0.0 || hzAng1 == System.Math.PI || hzAng1 == -System.Math.PI || hzAng1 == 2 * System.Math.PI ||
                     hzAng1 == -2 * System.Math.PI) &&
                    ((hzAng2 == 0.0 || hzAng2 == System.Math.PI || hzAng2 == -System.Math.PI)) ||
                    (hzAng1 == 2 * System.Math.PI || hzAng1 == -2 * System.Math.PI))
                    return;

                // A zero difference means two stations lie in the same direction from the setup,
                // so the setup is on the line through them, and 1/tan in the general formula would
                // divide by zero.
                if (hzAng1 == 0 || hzAng2 == 0)
                {
                    var stationPts = new Vector[3];
                    double line = Double.NaN;
                    // stationPts[0] and stationPts[2] become the pair seen in one direction,
                    // stationPts[1] the third station, and line the angle between them.
                    if (hzAng1 == 0)
                    {
                        stationPts[0] = new Vector( new[] { stationsWithHzAngle[0].X, stationsWithHzAngle[0].Y } );
                        stationPts[1] = new Vector( new[] { stationsWithHzAngle[2].X, stationsWithHzAngle[2].Y } );
                        stationPts[2] = new Vector( new[] { stationsWithHzAngle[1].X, stationsWithHzAngle[1].Y } );

                        line = hzAng2;
                    }

                    if (hzAng2 == 0)
                    {
                        stationPts[0] = new Vector( new[] { stationsWithHzAngle[0].X, stationsWithHzAngle[0].Y } );
                        stationPts[1] = new Vector( new[] { stationsWithHzAngle[1].X, stationsWithHzAngle[1].Y } );
                        stationPts[2] = new Vector( new[] { stationsWithHzAngle[2].X, stationsWithHzAngle[2].Y } );

                        line = hzAng1;
                    }

                    // Folds line into 0 to π: -π/2 becomes 3π/2, then π/2.
                    if (line < 0)
                        line = 2 * System.Math.PI + line;

                    if (line > System.Math.PI)
                        line = 2 * System.Math.PI - line;

                    Vector side1 = stationPts[2] - stationPts[1];
                    Vector side2 = stationPts[0] - stationPts[2];
                    Vector side3 = stationPts[1] - stationPts[0];

                    // gamma is the triangle angle at stationPts[0] and beta the one at
                    // stationPts[2], each from the dot product of the sides leaving that vertex.
                    double gamma = System.Math.Acos( (-1.0 * side2 * side3) / (side2.Distance * side3.Distance) );
                    double beta = System.Math.Acos( (-1.0 * side1 * side2) / (side1.Distance * side2.Distance) );

                    // q is the perpendicular distance from stationPts[1] to the line through the
                    // pair. r runs from stationPts[2] to the perpendicular's foot and is negative
                    // when beta is obtuse. m1, q/tan(line), is the setup's offset from the foot,
                    // and the result steps r - m1 from stationPts[2] toward stationPts[0].
                    double q = side3.Distance * System.Math.Sin( gamma );

                    double m1 = 0.0;
                    // tan(π/2) is not infinite in floating point, so the perpendicular case is set
                    // to 0 directly.
                    if (line == System.Math.PI / 2.0)
                        m1 = 0.0;
                    else
                        m1 = q / System.Math.Tan( line );

                    // side1 * side1 is the dot product, as in the Acos lines above, giving the
                    // squared side length.
                    double r = System.Math.Sqrt( side1 * side1 - q * q );
                    if (beta > System.Math.PI / 2.0)
                        r = -r;

                    Vector unitVector = (1.0 / side2.Distance) * side2;
                    Vector pt1 = unitVector * (r - m1) + stationPts[2];
                    this.X = pt1[0];
                    this.Y = pt1[1];
                    return;
                }

                // General case: the cotangents of the two observed angles give m, the
                // easting-over-northing slope from station 0 to the setup, and dN, the setup's
                // northing offset from station 0; dE follows as dN * m.
                double one = dE1 * (1 / System.Math.Tan( hzAng1 ));
                double two = dE2 * (1 / System.Math.Tan( hzAng2 ));
                double m = (one - two + (dN2 - dN1)) / (dN1 * (1 / System.Math.Tan( hzAng1 )) - dN2 * (1 / System.Math.Tan( hzAng2 )) - (dE2 - dE1));
                double dN = ((dE1 + dN1 * (1 / System.Math.Tan( hzAng1 ))) * m + (dN1 - dE1 * (1 / System.Math.Tan( hzAng1 ))) ) / (1 + m * m);

                double dE = dN * m;

                var pts = new Vector[3];
                for (int i = 0; i < 3; i++)
                    pts[i] = new Vector( new[] { stationsWithHzAngle[i].X, stationsWithHzAngle[i].Y } );

                Vector sideA = pts[2] - pts[1];
                Vector sideB = pts[0] - pts[2];
                Vector sideC = pts[1] - pts[0];

                // Danger-circle test: interiorAngles[i] is the station triangle's angle at station
                // i, reverseAngles[i] the observed angle between the other two. Both are folded to
                // 0..π/2 so supplementary values match, e.g. 200° becomes 160°, then 20°. If all
                // three agree within 1°, the setup lies on or near the circle through the
                // stations, where angles fix no position, and no estimate is made.
                double[] interiorAngles = new double[3];
                interiorAngles[0] = System.Math.Acos( (-1.0 * sideB * sideC) / (sideB.Distance * sideC.Distance) );
                interiorAngles[1] = System.Math.Acos( (sideA * (-1.0 * sideC)) / (sideA.Distance * sideC.Distance) );
                interiorAngles[2] = System.Math.Acos( (-1.0 * sideA * sideB) / (sideA.Distance * sideB.Distance) );

                for (int i = 0; i < 3; i++)
                {
                    if (interiorAngles[i] > System.Math.PI / 2.0)
                        interiorAngles[i] = System.Math.PI - interiorAngles[i];
                }

                double[] reverseAngles = new double[3];
                reverseAngles[0] = stationsWithHzAngle[2].HzAngle - stationsWithHzAngle[1].HzAngle;
                reverseAngles[1] = stationsWithHzAngle[0].HzAngle - stationsWithHzAngle[2].HzAngle;
                reverseAngles[2] = stationsWithHzAngle[1].HzAngle - stationsWithHzAngle[0].HzAngle;

                for (int i = 0; i < 3; i++)
                {
                    if (reverseAngles[i] < 0)
                        reverseAngles[i] = 2 * System.Math.PI + reverseAngles[i];
                }

                for (int i = 0; i < 3; i++)
                {
                    if (reverseAngles[i] > System.Math.PI)
                        reverseAngles[i] = 2 * System.Math.PI - reverseAngles[i];
                }

                for (int i = 0; i < 3; i++)
                {
                    if (reverseAngles[i] > System.Math.PI / 2.0)
                        reverseAngles[i] = System.Math.PI - reverseAngles[i];
                }

                if (System.Math.Abs( reverseAngles[0] - interiorAngles[0] ) < System.Math.PI / 180.0 &&
                    System.Math.Abs( reverseAngles[1] - interiorAngles[1] ) < System.Math.PI / 180.0 &&
                    System.Math.Abs( reverseAngles[2] - interiorAngles[2] ) < System.Math.PI / 180.0)
                    return;
                this.X = dN + stationsWithHzAngle[0].X;
                this.Y = dE + stationsWithHzAngle[0].Y;
            }
            else if (type == EstimationType.ThreePointDistance)
            {
                // Trilateration: each pass intersects the distance circles of neighbouring
                // stations 0-1, then 1-2, then 2-0. q is the distance from mainStation along the
                // baseline to the chord joining the intersections, and r is half that chord.
                var stationsWithHzDistance = this.StationsWithHzDistance;
                if (stationsWithHzDistance.Count < 3)
                    return;

                CoordSet one = null;
                for (int i = 0; i < 3; i++)
                {
                    // 2-station pair, using most pertinant data pair first to select proper closing triangle.
                    StationInfo mainStation = stationsWithHzDistance[i];
                    StationInfo offStation = ((i == 2) ? stationsWithHzDistance[0] : stationsWithHzDistance[i + 1]);

                    // Compute hypotenuse distance for right triangle
                    double dN = offStation.X - mainStation.X;
                    double dE = offStation.Y - mainStation.Y;
                    double hypotenuse = System.Math.Sqrt( dE * dE + dN * dN );

                    // Compute right triangle base distance
                    double q =
                        (hypotenuse * hypotenuse + mainStation.HzDistance * mainStation.HzDistance -
                         offStation.HzDistance * offStation.HzDistance) / (2.0 * hypotenuse);

                    // A NaN q, e.g. from a NaN distance, stops the whole search and leaves no
                    // estimate.
                    if (Double.IsNaN( q ))
                        break;

                    // Compute right triangle altitude distance
                    double qsq = mainStation.HzDistance * mainStation.HzDistance - q * q;

                    // Circles that just fail to meet are treated as touching when the two
                    // distances sum to more than 99% of the baseline. Example: baseline 100 and
                    // both distances 49.8 give q = 50 and qsq = 2480.04 - 2500 = -19.96. Since 100
                    // - 99.6 = 0.4 < 1, r = 0, and both candidates are the point 50 along the
                    // baseline.
                    if (qsq < 0 && (hypotenuse - mainStation.HzDistance - offStation.HzDistance < hypotenuse* 0.01))
                        qsq = 0.0;

                    // Any other negative qsq makes r NaN, so this pair is skipped and the next
                    // pair is tried.
                    double r = System.Math.Sqrt( qsq );

                    // Right Triangle Values
                    if (!Double.IsNaN( r ))
                    {
                        // Sine and Cosine of Azimuth
                        double sinA = dE / hypotenuse;
                        // The local offsets (q, ±r) are rotated by the baseline azimuth into grid
                        // offsets; the two signs of r give the intersections on either side of the
                        // baseline.
                        double cosA = dN / hypotenuse;

                        // Positive Triangle Values + Coords
                        double x1 = mainStation.X + cosA * q - sinA * r;
                        double y1 = mainStation.Y + sinA * q + cosA * r;

                        // Negative Triangle Values + Coords
                        double x2 = mainStation.X + cosA * q - sinA * (-1.0 * r);
                        double y2 = mainStation.Y + sinA * q + cosA * (-1.0 * r);

                        // Store initial two closing estimates for comparison
                        if (one == null)
                        {
                            // Both intersections of the first successful pair are kept for
                            // comparison with the next successful pair.
                            one = new CoordSet( x1, y1, x2, y2 );
                        }
                        // Begin comparison.
                        else
                        {
                            // The four cross pairings match each first-pair candidate with each
                            // second-pair candidate. The pairing with the smallest separation wins
                            // and its midpoint becomes the estimate; pairs after the second
                            // successful one are never examined.
                            List<CoordSet> compList = new List<CoordSet>
                            {
                                new CoordSet( one.X1, one.Y1, x1, y1 ),
                                new CoordSet( one.X1, one.Y1, x2, y2 ),
                                new CoordSet( one.X2, one.Y2, x1, y1 ),
                                new CoordSet( one.X2, one.Y2, x2, y2 )
                            };
                            compList.Sort();

                            // Two closest are the minimum separation, this is the best closing triangle...
                            // ...assuming of course that the sideshots are correctly pulled.

                            CoordSet closestSet = compList[0];
                            this.X = (closestSet.X1 + closestSet.X2) / 2.0;
                            this.Y = (closestSet.Y1 + closestSet.Y2) / 2.0;

                            break;
                        }
                    }
                }
            }
            else if (type == EstimationType.TwoPointAngularAndDistance)
            {
                // Intersects the distance circles of the first two angle-and-distance stations,
                // using the observed angles only to pick the side. cosa is the law-of-cosines
                // cosine of the angle at station2 between the baseline to station1 and the line to
                // the setup.
                var stationWithAngleAndDist = this.StationsWithHzAngleAndHzDistance;
                if (stationWithAngleAndDist.Count < 2)
                    return;

                StationInfo station1 = stationWithAngleAndDist[0];
                StationInfo station2 = stationWithAngleAndDist[1];

                double dN = station1.X - station2.X;
                double dE = station1.Y - station2.Y;
                double hypotenuse = System.Math.Sqrt( dE * dE + dN * dN );
                double adj = station2.HzDistance;
                double hyp = station1.HzDistance;
                double cosa = (hypotenuse* hypotenuse+ adj* adj - hyp* hyp) / (2 * hypotenuse* adj);

                // Slightly inconsistent distances give |cosa| just over 1, which would make Acos
                // NaN; it is clamped to ±1 when the distances sum to more than 99% of the
                // baseline.
                if (System.Math.Abs( cosa ) > 1d && (hypotenuse - adj - hyp < hypotenuse * 0.01))
                {
                    cosa = System.Math.Sign( cosa );
                }

                double A = System.Math.Acos( cosa );
                // Example: station2 at (0, 0), station1 at (100, 0), adj 60 and hyp 80 give cosa =
                // (10000 + 3600 - 6400) / 12000 = 0.6 and A ≈ 0.9273. With baseline azimuth 0 and
                // an angle difference over π, the azimuth is 0.9273 and the setup is (36, 48), 60
                // from station2 and 80 from station1.
                double X = ((Angle)System.Math.Atan2( dE, dN )).Hemisphere().Raw;

                // The sign of A chooses which of the two circle intersections is used, based on
                // the order of the two observed angles.
                if (((station2.HzAngle - station1.HzAngle)).WholeCircle() > System.Math.PI)
                    X += A;
                else
                    X -= A;

                X = X.WholeCircle();
                this.X = station2.X + adj* System.Math.Cos(X);
                this.Y = station2.Y + adj* System.Math.Sin(X);
            }
            else if (type == EstimationType.TwoPointOneHzDistanceOneHzAngle)
            {
                // station1 has angle and distance, station2 only an angle. phi is the observed
                // angle between them at the setup and d the baseline length; the law of sines
                // gives theta, the angle at station2, and alphaAngle, the angle at station1.
                var stationsWithDistAndAngle = this.StationsWithHzDistanceOrHzAngle;
                if (stationsWithDistAndAngle.Count < 2)
                    return;

                StationInfo station1 = stationsWithDistAndAngle[0];
                StationInfo station2 = stationsWithDistAndAngle[1];

                Point3 pt1 = new Point3( station1.X, station1.Y, 0 );
                Point3 pt2 = new Point3( station2.X, station2.Y, 0 );

                double phi = station1.HzAngle - station2.HzAngle;

                Point3 ptDiff = pt2 - pt1;
                double d = System.Math.Sqrt( ptDiff.X.Comp * ptDiff.X.Comp + ptDiff.Y.Comp * ptDiff.Y.Comp +
                                      ptDiff.Z.Comp * ptDiff.Z.Comp );

                // Asin returns only the solution no larger than π/2 in size. It gives NaN when the
                // ratio exceeds 1, in which case every test below fails and no position is set.
                double theta = System.Math.Asin( station1.HzDistance * System.Math.Sin( phi ) / d );

                double alphaAngle = System.Math.PI - phi - theta;

                // Each of the three triangle angles must be at least 0.00017453292519943296
                // radians, one hundredth of a degree.
                if (System.Math.Abs( phi ) >= 0.00017453292519943296 && System.Math.Abs( theta ) >= 0.00017453292519943296 &&
                    System.Math.Abs( alphaAngle ) >= 0.00017453292519943296)
                {
                    // A is the setup's distance from station1 along the baseline and
                    // altitudeDistance its distance off it; the offset uses the single
                    // perpendicular (dY, -dX), so only one side of the baseline is produced.
                    double A = station1.HzDistance * System.Math.Cos( alphaAngle );
                    double altitudeDistance = station1.HzDistance * System.Math.Sin( alphaAngle );

                    Point3 ptPerp = pt1 + (A / d) * ptDiff;

                    double ptPerpDistRatio = altitudeDistance / d;
                    Point3 ptThird = ptPerp + ptPerpDistRatio*new Point3(ptDiff.Y.Comp, -1.0*ptDiff.X.Comp, 0.0);

                    this.X = ptThird.X.Comp;
                    this.Y = ptThird.Y.Comp;
                }
            }

            // Z seed, run after every construction whatever its outcome: the first station with a
            // vertical distance gives station Z minus that distance, e.g. 105 - 5 = 100. A Z set
            // by an earlier call in the same Compute is kept.
            if (double.IsNaN(Z))
            {
                foreach (var station in this.StationsWithVtDistance)
                {
                    this.Z = station.Z - station.VtDistance;
                    break;
                }
            }

            // The fallback needs the plan estimate: Z is station Z minus horizontal distance times
            // the cotangent of the vertical angle. Example: distance 100 and angle π/4 give
            // station Z minus 100.
            if ((double.IsNaN(Z)) && (!double.IsNaN( this.X)))
            {
                foreach (var station in this.StationsWithVtAngle)
                {
                    // Sloped Vt-to-HZ Distance with Horizontal Ground Control
                    var pt = new Vector(new double []{ this.X - station.X, this.Y - station.Y});
                    this.Z = station.Z - (pt.Distance*System.Math.Cos( station.VtAngle ))/System.Math.Sin( station.VtAngle );
                    break;
                }
            }
        }
    }
}
