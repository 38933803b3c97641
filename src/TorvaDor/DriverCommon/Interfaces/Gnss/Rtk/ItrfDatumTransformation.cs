#region Using Directives
using System;
using System.Linq;
using System.Collections.Generic;

using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.DriverCommon.Core;
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.DriverCommon.Interfaces.Gnss.Tectonics;
using TorvaDor.DriverCommon.Interfaces.Gnss.Transform;
#endregion
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Provides datum transformations between time dependent reference frames.
    /// </summary>
    internal class ItrfDatumTransformation : DatumTransformation, IDatumTransformationTimeDependent, IDatumTransformation
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="ItrfDatumTransformation"/> class.
        /// </summary>
        internal ItrfDatumTransformation(ITransformationFactory transformationFactory)
            : base()
        {
            this.TransformationFactory = transformationFactory;
            if (TransformationFactory != null)
            {
                // The library is checked once here. If there is no factory, the flag stays false,
                // and every transformation path then returns early.
                this.isTransformationFactoryOk = this.TransformationFactory.CheckITRFLib();
            }
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Gets the transformation factory.
        /// </summary>
        public TorvaDor.DriverCommon.Core.ITransformationFactory TransformationFactory { get; private set; }

        /// <summary>
        /// Gets or sets the source coordinate frame.
        /// </summary>
        public IReferenceFrameDefinition SourceFrame
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the destination coordinate frame.
        /// </summary>
        public IReferenceFrameDefinition TargetFrame
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the tectonic plate.
        /// </summary>
        public TectonicPlate TectonicPlate
        {
            get;
            set;
        }
        #endregion

        #region Override hook

        protected override void Initialize(TorvaDor.Interfaces.Gnss.Coordinates coordinates)
        {
            this.isTransformationSupported = this.InitializeTransformation(coordinates.Latitude, coordinates.Longitude, coordinates.Height);
        }
        protected override List<TorvaDor.Interfaces.Gnss.Positioning.IObservation> Transform(IObservationContainer observationContainer)
        {
            ReferenceFrame sourceReferenceFrame;
            double sourceReferenceEpoch;
            double targetReferenceEpoch;
            List<IObservation> observations = new List<IObservation>();
            if (!this.isTransformationFactoryOk)
            {
                return observations;
            }
            if (!observationContainer.HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
            {
                return observations;
            }
            SolutionType currentSolutionType = GetCurrentSolutionType(observationContainer);

            // Frame and epochs can be overridden for each update from the container. This must run
            // before the required-check, which depends on them.
            this.RetrieveDatumTransformationInitialParameters(observationContainer, currentSolutionType, out sourceReferenceFrame, out sourceReferenceEpoch, out targetReferenceEpoch);

            bool isDatumTransformationRequired = this.IsDatumTransformationRequired(
                currentSolutionType,
                sourceReferenceFrame,
                this.
                TargetFrame.ReferenceFrame,
                sourceReferenceEpoch,
                targetReferenceEpoch);

            // Safe to read because the HasObservation check above returned early when it is
            // absent.
            Coordinates coordinates = observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
            
            double latitude = coordinates.Latitude;
            double longitude = coordinates.Longitude;
            double height = coordinates.Height;
            double velocityX = Double.NaN;
            double velocityY = Double.NaN;
            double velocityZ = Double.NaN;
            bool result = false;

            if (isDatumTransformationRequired)
            {
                result = this.TransformCoordinatesConsideringTectonicPlateAndVelocity(
                    sourceReferenceFrame,
                    sourceReferenceEpoch,
                    this.TectonicPlate,
                    this.TargetFrame.ReferenceFrame,
                    targetReferenceEpoch,
                    ref latitude,
                    ref longitude,
                    ref height,
                    ref velocityX,
                    ref velocityY,
                    ref velocityZ);
            }

            // Covers both "not required" and "required but failed". In either case only the target
            // reference system is reported, with an undefined plate, and the coordinate is left
            // untransformed.
            if (!(isDatumTransformationRequired && result))
            {
                observations.Add(new ReferenceSystemObservation(this.TargetFrame.ReferenceFrame, TorvaDor.Interfaces.Gnss.Rtk.TectonicPlate.Undefined, targetReferenceEpoch, this.ITRFDatumName));
                return observations;
            }

            // The Coordinates constructor takes longitude first, then latitude.
            observations.Add(new CoordinateObservation(new Coordinates(longitude, latitude, height)));
            // Reports the untransformed input together with the frame and epoch it was taken in.
            observations.Add(new ReferenceSourceObservation(coordinates, sourceReferenceFrame, sourceReferenceEpoch));
            observations.Add(new ReferenceSystemObservation(this.TargetFrame.ReferenceFrame, this.TectonicPlate, targetReferenceEpoch, this.ITRFDatumName));
                
            // Velocity is published only when all three components were computed. They stay NaN
            // unless the source and destination names matched.
            if (!(double.IsNaN(velocityX) || double.IsNaN(velocityY) || double.IsNaN(velocityZ)))
            {
                observations.Add(new RTXVelocityObservation(velocityX, velocityY, velocityZ));
            }

            // Ground coordinates, when present, go through the same frames, epochs and plate as
            // the main position.
            if (observationContainer.HasObservation<IGroundCoordinateObservation>(ObservationType.GroundCoordinate))
            {
                Coordinates groundCoordinate = observationContainer.GetObservation<IGroundCoordinateObservation>(ObservationType.GroundCoordinate).Coordinates;
                latitude = groundCoordinate.Latitude;
                longitude = groundCoordinate.Longitude;
                height = groundCoordinate.Height;
                // This reuses the velocity variables, so the ground transformation can overwrite
                // them. The velocity observation has already been added by this point.
                if (this.TransformCoordinatesConsideringTectonicPlateAndVelocity(sourceReferenceFrame, sourceReferenceEpoch, this.TectonicPlate,
                                                           this.TargetFrame.ReferenceFrame, targetReferenceEpoch,
                                                           ref latitude, ref longitude, ref height, ref velocityX, ref velocityY, ref velocityZ))
                {
                    observations.Add(new GroundCoordinateObservation(new Coordinates(longitude, latitude, height)));
                }
            }

            return observations;
        }
        #endregion

        #region Reference Frame Related

        /// <summary>
        /// Returns a collection of the supported reference frames.
        /// </summary>
        /// <returns>A collection of the supported reference frames.</returns>
        public IEnumerable<ReferenceFrame> ListSupportedReferenceFrames()
        {
            yield return ReferenceFrame.ReferenceFrameNone;

            // Without a working transformation library, only None is offered.
            if (!isTransformationFactoryOk)
            {
                yield break;
            }

            yield return ReferenceFrame.ReferenceFrameAuto;
            yield return ReferenceFrame.ReferenceFrameWgs84;
            yield return ReferenceFrame.ReferenceFrameNad83NationalBlueBookFrame;
            yield return ReferenceFrame.ReferenceFrameNad83NationalSpatialReferenceSystem1986;
            yield return ReferenceFrame.ReferenceFrameItrf88;
            yield return ReferenceFrame.ReferenceFrameItrf89;
            yield return ReferenceFrame.ReferenceFrameItrf90;
            yield return ReferenceFrame.ReferenceFrameItrf91;
            yield return ReferenceFrame.ReferenceFrameItrf92;
            yield return ReferenceFrame.ReferenceFrameItrf93;
            yield return ReferenceFrame.ReferenceFrameItrf94;
            yield return ReferenceFrame.ReferenceFrameItrf96;
            yield return ReferenceFrame.ReferenceFrameItrf97;
            yield return ReferenceFrame.ReferenceFrameItrf2000;
            yield return ReferenceFrame.ReferenceFrameItrf2005;
            yield return ReferenceFrame.ReferenceFrameItrf2008;
            yield return ReferenceFrame.ReferenceFrameEtrf88;
            yield return ReferenceFrame.ReferenceFrameEtrf89;
            yield return ReferenceFrame.ReferenceFrameSirgasSouthAmerica1995;
            yield return ReferenceFrame.ReferenceFrameEtrf90;
            yield return ReferenceFrame.ReferenceFrameEtrf91;
            yield return ReferenceFrame.ReferenceFrameEtrf92;
            yield return ReferenceFrame.ReferenceFrameEtrf93;
            yield return ReferenceFrame.ReferenceFrameEtrf94;
            yield return ReferenceFrame.ReferenceFrameEtrf96;
            yield return ReferenceFrame.ReferenceFrameEtrf97;
            yield return ReferenceFrame.ReferenceFrameEtrf2000;
            yield return ReferenceFrame.ReferenceFrameAraoyaLogoyaleGuyana2021;
            yield return ReferenceFrame.ReferenceFrameEtrf2005;
            yield return ReferenceFrame.ReferenceFrameEtrf2008;
            yield return ReferenceFrame.ReferenceFrameEtrf2014;
            yield return ReferenceFrame.ReferenceFrameCgrf93;
            yield return ReferenceFrame.ReferenceFrameFinland2013;
            yield return ReferenceFrame.ReferenceFrameFinland2002;
            yield return ReferenceFrame.ReferenceFrameIsranet17;
            yield return ReferenceFrame.ReferenceFrameIsranet23;
            yield return ReferenceFrame.ReferenceFrameMRF04;
            yield return ReferenceFrame.ReferenceFrameItrf2014;
            yield return ReferenceFrame.ReferenceFrameSouthAmericaParaguay2021;
            yield return ReferenceFrame.ReferenceFrameArnadakAzerbaijan1996;
            yield return ReferenceFrame.ReferenceFrameSingapore2011;
            yield return ReferenceFrame.ReferenceFrameATRF2008;
        }

        /// <summary>
        /// Returns a boolean value indicating whether the specified reference frame is supported.
        /// </summary>
        /// <param name="referenceFrame">The reference frame to be checked.</param>
        /// <returns>A bool value indicating whether the specified reference frame is supported.</returns>
        public bool IsSupported(ReferenceFrame referenceFrame)
        {
            // Membership is checked by enumerating the whole list, which depends on the factory
            // state.
            return ListSupportedReferenceFrames().Contains(referenceFrame);
        }

        /// <summary>
        /// Returns a collection of reference frame epochs supported during datum transformation.
        /// </summary>
        /// <returns>A collection of reference frame epochs.</returns>
        public IEnumerable<ReferenceFrameEpoch> ListSupportedReferenceFrameEpochs()
        {
            yield return ReferenceFrameEpoch.EpochFrame;
            yield return ReferenceFrameEpoch.EpochAuto;
            yield return ReferenceFrameEpoch.EpochUser;
        }

        /// <summary>
        /// Returns a boolean value indicating whether the specified reference frame epoch is supported.
        /// </summary>
        /// <param name="referenceFrameEpoch">The reference frame epoch to be checked.</param>
        /// <returns>A bool indicating whether the specified reference frame epoch is supported.</returns>
        public bool IsSupported(ReferenceFrameEpoch referenceFrameEpoch)
        {
            return ListSupportedReferenceFrameEpochs().Contains(referenceFrameEpoch);
        }

        #endregion Reference Frame Related

        #region Tectonic Plate Related

        /// <summary>
        /// Gets the nearest tectonic plates from a given set of coordinates.
        /// </summary>
        /// <param name="coordinates">The coordinates for which the nearest tectonic plate is to be found.</param>
        /// <returns>A collection of TectonicPlateInfo objects representing the tectonic plates.</returns>
        public IEnumerable<TectonicPlateInfo> GetTectonicPlates(Coordinates coordinates)
        {
            return (from tectonicInfo in Tectonics.Tectonics.GetNeighbours(new CoordWGS84(coordinates.Latitude, coordinates.Longitude, coordinates.Height)).Info
                    select new TectonicPlateInfo { Inside = tectonicInfo.Inside, TectonicPlate = Tectonics.Tectonics.PlateFromIndex(tectonicInfo.Plate), Distance = tectonicInfo.Distance });
        }

        /// <summary>
        /// Returns an IAsyncResult object for an asynchronous Get request.
        /// </summary>
        /// <param name="coordinates">The coordinates for which the nearest tectonic plates are to be found.</param>
        /// <param name="callback">The callback function to be executed when the operation is complete.</param>
        /// <param name="state">The state object associated with the operation.</param>
        /// <returns>An IAsyncResult interface that represents the asynchronous request.</returns>
        public System.IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, System.AsyncCallback callback, object state)
        {
            return TorvaDor.DriverCommon.AsyncHelper.BeginMethod<Coordinates, IEnumerable<TectonicPlateInfo>>(this.GetTectonicPlates, coordinates, callback, state);
        }

        /// <summary>
        /// Returns an IAsyncResult object for an asynchronous Get request.
        /// </summary>
        /// <param name="coordinates">The coordinates for which the nearest tectonic plates are to be found.</param>
        /// <param name="callback">The callback function to be executed when the operation is complete.</param>
        /// <returns>An IAsyncResult interface that represents the asynchronous request.</returns>
        public System.IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, System.AsyncCallback callback)
        {
            return this.BeginGetTectonicPlates(coordinates, callback, null);
        }

        /// <summary>
        /// Finishes an asynchronous request for nearest tectonic plates.
        /// </summary>
        /// <param name="asyncResult">An IAsyncResult interface that represents the asynchronous request.</param>
        /// <returns>A collection of TectonicPlateInfo objects representing the tectonic plates.</returns>
        public IEnumerable<TectonicPlateInfo> EndGetTectonicPlates(System.IAsyncResult asyncResult)
        {
            return TorvaDor.DriverCommon.AsyncHelper.EndMethod<IEnumerable<TectonicPlateInfo>>(asyncResult);
        }

        #endregion

        #region Private Methods

        private void RetrieveDatumTransformationInitialParameters(IObservationContainer observationContainer, SolutionType solutionType, out ReferenceFrame sourceReferenceFrame, out double sourceReferenceEpoch, out double targetReferenceEpoch)
        {
            // Defaults come from the configured source frame and the epochs computed in
            // InitializeTransformation.
            sourceReferenceFrame = this.SourceFrame.ReferenceFrame;
            sourceReferenceEpoch = this.sourceReferenceEpoch;
            targetReferenceEpoch = this.targetReferenceEpoch;

            // A reference system carried by the observation takes precedence over the configured
            // source frame and epoch.
            if (observationContainer.HasObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem))
            {
                var observation = observationContainer.GetObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem);
                sourceReferenceFrame = observation.ReferenceFrame;
                sourceReferenceEpoch = observation.Epoch;
            }
            else
            {
                // With no reference system in the stream, RTK-like solutions (including an unknown
                // solution type) are treated as ITRF2014 at the observation epoch.
                if (IsRtk(solutionType))
                {
                    sourceReferenceFrame = GetReferenceFrame();
                    sourceReferenceEpoch = GetReferenceEpoch(observationContainer);
                }
            }
            // Epoch modes other than Frame or User leave the epoch NaN, so it falls back to the
            // observation epoch.
            if (Double.IsNaN(sourceReferenceEpoch))
            {
                sourceReferenceEpoch = GetReferenceEpoch(observationContainer);
            }

            // The target epoch is filled only when a target frame is set, so a None target keeps
            // NaN.
            if (this.TargetFrame.ReferenceFrame != ReferenceFrame.ReferenceFrameNone && Double.IsNaN(targetReferenceEpoch))
            {
                targetReferenceEpoch = GetReferenceEpoch(observationContainer);
            }
        }

        private bool IsDatumTransformationRequired(SolutionType solutionType, ReferenceFrame sourceReferenceFrame, ReferenceFrame targetReferenceFrame, double sourceReferenceEpoch, double targetReferenceEpoch)
        {
            // Set by Initialize. When initialisation failed, each update only reports the target
            // reference system.
            if (!this.isTransformationSupported)
            {
                return false;
            }
            // Same frame with epochs closer than 0.09 years (about a month) counts as no change.
            // This avoids running a transformation that would move the position negligibly.
            if ((sourceReferenceFrame == targetReferenceFrame) && Math.Abs(targetReferenceEpoch - sourceReferenceEpoch) < 0.09)
            {
                return false;
            }
            return true;
        }
        private static SolutionType GetCurrentSolutionType(IObservationContainer observationContainer)
        {
            SolutionType solutionType = SolutionType.None;
            if (observationContainer.HasObservation<ISolutionTypeObservation>(ObservationType.SolutionType))
            {
                solutionType = observationContainer.GetObservation<ISolutionTypeObservation>(ObservationType.SolutionType).SolutionType;
            }
            return solutionType;
        }
        private static bool IsRtk(SolutionType solutionType)
        {
            switch (solutionType)
            {
                case SolutionType.None:
                case SolutionType.RtkFloat:
                case SolutionType.RtkFixed:
                case SolutionType.CmrPlusOmni2D:
                    return true;
                default:
                    return false;
            }
        }
        private static ReferenceFrame GetReferenceFrame()
        {
            return ReferenceFrame.ReferenceFrameItrf2014;
        }

        private static double GetReferenceEpoch(IObservationContainer observationContainer)
        {
            // Local wall-clock time is only a fallback. Any GPS time in the container replaces it,
            // so the epoch follows the observation, not the host clock.
            DateTime epochDateTime = DateTime.Now;
            if (observationContainer.HasObservation<IGpsTimeObservation>(ObservationType.GpsTime))
            {
                epochDateTime = observationContainer.GetObservation<IGpsTimeObservation>(ObservationType.GpsTime).GpsTime;
            }

            var lastDayOfYear = new DateTime(epochDateTime.Year, 12, 31);
            // Fractional year from day-of-year over days in the year. For example, day 73 of 2021
            // gives 2021 + 73/365 ≈ 2021.2. The last day of a year is day 365 or 366, so the
            // fraction reaches exactly 1.0 on 31 December.
            return epochDateTime.Year + (double)epochDateTime.DayOfYear / lastDayOfYear.DayOfYear;
        }
#region ITRF Related
        /// <summary>
        /// Indicates whether the current ITRF transformation object is initialized.
        /// </summary>
        private readonly bool isTransformationFactoryOk;

        /// <summary>
        /// Indicates whether the current transformation parameters are supported.
        /// </summary>
        private bool isTransformationSupported = false;

        /// <summary>
        /// Represents the source reference epoch used in the current transformation.
        /// </summary>
        private double sourceReferenceEpoch = double.NaN;

        /// <summary>
        /// Represents the target reference epoch used in the current transformation.
        /// </summary>
        private double targetReferenceEpoch = double.NaN;

        /// <summary>
        /// Represents the current ITRF datum name.
        /// </summary>
        private string ITRFDatumName;

        /// <summary>
        /// Initializes the ITRF transformation object with the specified parameters.
        /// </summary>
        /// <param name="latitude">The latitude value used for transformation.</param>
        /// <param name="longitude">The longitude value used for transformation.</param>
        /// <param name="height">The height value used for transformation.</param>
        /// <returns>A boolean value indicating whether the transformation object was successfully initialized.</returns>
        private bool InitializeTransformation(double latitude, double longitude, double height)
        {
            if (!this.isTransformationFactoryOk)
            {
                return false;
            }

            if (this.SourceFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameNone || this.TargetFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameNone)
            {
                return false;
            }

            // Auto plate selection runs only when no plate was configured. After the first pick,
            // the plate stays fixed for later initialisations.
            if (TectonicPlate == TorvaDor.Interfaces.Gnss.Rtk.TectonicPlate.Undefined)
            {
                TectonicsPlateList tpi = Tectonics.Tectonics.GetNeighbours(new CoordWGS84(latitude, longitude, height));
                int index = 0;
                // Starts from entry 0's distance and picks the last entry that is inside with a
                // distance not above it. If none is inside, entry 0 is used. The list must not be
                // empty, or this line throws.
                double distance = tpi.Info[0].Distance;
                for (int j = 0; j < tpi.Count; j++)
                {
                    if (distance >= tpi.Info[j].Distance && tpi.Info[j].Inside)
                    {
                        index = j;
                    }
                }

                this.TectonicPlate = Tectonics.Tectonics.PlateFromIndex(tpi.Info[index].Plate);
            }

            //Check if original request asked for auto reference frame, if that's the case, then use the datum name instead
            bool isAutoSrc = false;
            bool isAutoDest = false;
            // This is only used when an auto frame resolves to one of the two remapped regional
            // datums below.
            double defaultReferenceEpoch = 2021.0;

            IITRFTransformer itrfTransformer = TransformationFactory.CreateITRFTransformer();
            // Auto is resolved once from the position at initialisation. Afterwards the frame
            // definitions hold the concrete frame, so later calls no longer see Auto.
            if (this.SourceFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto || this.TargetFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto)
            {
                string datumName = itrfTransformer.GetDatumNameFromPosition(ref latitude, ref longitude, ref height);
                if (string.IsNullOrEmpty(datumName))
                {
                    // If no datum is known for this position, an Auto request cannot be resolved
                    // and transformation stays disabled.
                    return false;
                }

                ReferenceFrame refDatum = ReferenceFrameMap.Map.MapValueToKey(datumName);

                // These regional datums are carried out as a fixed underlying frame at a fixed
                // epoch. The isAuto flags make the epoch code below use that fixed epoch instead
                // of the frame's own epoch.
                if (refDatum == ReferenceFrame.ReferenceFrameAraoyaLogoyaleGuyana2021)
                {
                    refDatum = ReferenceFrame.ReferenceFrameItrf2014;
                    isAutoSrc = (this.SourceFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto);
                    isAutoDest = (this.TargetFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto);
                    defaultReferenceEpoch = 2019.0;
                }
                else if (refDatum == ReferenceFrame.ReferenceFrameSouthAmericaParaguay2021)
                {
                    refDatum = ReferenceFrame.ReferenceFrameSirgasSouthAmerica1995;
                    isAutoSrc = (this.SourceFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto);
                    isAutoDest = (this.TargetFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto);
                    defaultReferenceEpoch = 1994.0;
                }

                if (this.SourceFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto)
                {
                    this.SourceFrame.ReferenceFrame = refDatum;
                }

                if (this.TargetFrame.ReferenceFrame == ReferenceFrame.ReferenceFrameAuto)
                {
                    this.TargetFrame.ReferenceFrame = refDatum;
                }
            }

            // The epochs are reset on each initialisation, so a change of epoch mode cannot leave
            // a stale value behind.
            this.sourceReferenceEpoch = double.NaN;
            this.targetReferenceEpoch = double.NaN;
            if (this.SourceFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.EpochFrame)
            {
                if (isAutoSrc)
                {
                    this.sourceReferenceEpoch = defaultReferenceEpoch;
                }
                else
                {
                    this.sourceReferenceEpoch = itrfTransformer.GetFrameReferenceEpoch(ReferenceFrameMap.Map.MapKeyToValue(this.SourceFrame.ReferenceFrame));
                }
            }
            else if (this.SourceFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.EpochUser)
            {
                this.sourceReferenceEpoch = this.SourceFrame.UserEpoch;
            }

            if (this.TargetFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.EpochFrame)
            {
                if (isAutoDest)
                {
                    this.targetReferenceEpoch = defaultReferenceEpoch;
                }
                else
                {
                    this.targetReferenceEpoch = itrfTransformer.GetFrameReferenceEpoch(ReferenceFrameMap.Map.MapKeyToValue(this.TargetFrame.ReferenceFrame));
                }
            }
            else if (this.TargetFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.EpochUser)
            {
                this.targetReferenceEpoch = this.TargetFrame.UserEpoch;
            }
           

            // The datum name reported downstream is looked up from the resolved target frame, so
            // Auto has already been replaced by this point.
            this.ITRFDatumName = GlobalEpsgIdMap.Map.MapKeyToValue(this.TargetFrame.ReferenceFrame);

            return true;
        }

        /// <summary>
        /// Transforms the specified coordinates into the destination reference frame and epoch, considering the tectonic plate.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the transformation was successful; otherwise, <c>false</c>.
        /// </returns>
        /// <param name="sourceReferenceFrame">The source reference frame.</param>
        /// <param name="sourceReferenceEpoch">The source reference epoch.</param>
        /// <param name="tectonicPlate">The tectonic plate to use.</param>
        /// <param name="destinationReferenceFrame">The target reference frame.</param>
        /// <param name="destinationReferenceEpoch">The target reference epoch.</param>
        /// <param name="latitude">The current latitude used for transforming.</param>
        /// <param name="longitude">The current longitude used for transforming.</param>
        /// <param name="height">The current height used for transforming.</param>
        /// <param name="velocityX">The yearly velocity in the x direction.</param>
        /// <param name="velocityY">The yearly velocity in the y direction.</param>
        /// <param name="velocityZ">The yearly velocity in the z direction.</param>
        private bool TransformCoordinatesConsideringTectonicPlateAndVelocity(ReferenceFrame sourceReferenceFrame, double sourceReferenceEpoch, TectonicPlate tectonicPlate, ReferenceFrame destinationReferenceFrame, double destinationReferenceEpoch,
                                                                      ref double latitude, ref double longitude, ref double height, ref double velocityX, ref double velocityY, ref double velocityZ)
        {
            double sourcePositionX = 0;
            double sourcePositionY = 0;
            double sourcePositionZ = 0;
            double destinationPositionX = 0;
            double destinationPositionY = 0;
            double destinationPositionZ = 0;
            double latitude_next = 0;
            double longitude_next = 0;
            double height_next = 0;
            string src;
            string dest;

            src = ReferenceFrameMap.GetReferenceFrame(sourceReferenceFrame);
            dest = ReferenceFrameMap.GetReferenceFrame(destinationReferenceFrame);
            if (src == null || dest == null)
            {
                return false;
            }

            // An undefined plate is passed to the transformer as null rather than as its enum
            // name.
            var tectonicPlateString = tectonicPlate.ToString();
            if (tectonicPlateString == TorvaDor.Interfaces.Gnss.Rtk.TectonicPlate.Undefined.ToString())
            {
                tectonicPlateString = null;
            }
            var latitude_new = latitude;
            var longitude_new = longitude;
            var height_new = height;
            // Epochs are truncated, not rounded, to two decimals before the transformer sees them.
            // For example, 2021.2 stays 2021.20 and 2021.2099 becomes 2021.20. The source epoch is
            // truncated here, so the next-year epoch below starts from the truncated value.
            sourceReferenceEpoch = Math.Floor(sourceReferenceEpoch * 100.0) / 100.0;
            destinationReferenceEpoch = Math.Floor(destinationReferenceEpoch * 100.0) / 100.0;

            IITRFTransformer itrfTransformer = TransformationFactory.CreateITRFTransformer();
            // The input copies (the _new variables) are passed as the source position, and the ref
            // latitude/longitude/height parameters receive the result. After a failed call the
            // caller's values must not be trusted.
            if (!itrfTransformer.Transform(src, tectonicPlateString, ref sourceReferenceEpoch, ref latitude_new, ref longitude_new, ref height_new,
                                      dest, ref destinationReferenceEpoch, out latitude, out longitude, out height))
            {
                return false;
            }

            // Velocity is derived only when source and destination names match. Otherwise the
            // velocity refs stay as the caller passed them, which is NaN from Transform, so no
            // velocity observation is produced.
            if (src == dest) 
            {
                velocityX = 0;
                velocityY = 0;
                velocityZ = 0;

                // The source position is converted to Cartesian XYZ first, so it can be
                // differenced against the position one year later.
                TransformationFactory.GeoToXyz(ref latitude_new, ref longitude_new, ref height_new, out sourcePositionX, out sourcePositionY, out sourcePositionZ);
                // Velocity is the displacement over one year. The same position is propagated from
                // the source epoch to the source epoch plus 1.0 on the same plate, for example
                // from 2021.20 to 2022.20.
                double nextYearEpoch = sourceReferenceEpoch + 1.0;
                // This call's return value is ignored. If it fails, the next-year position keeps
                // its initial zeros and the computed velocity is not meaningful.
                itrfTransformer.Transform(src, tectonicPlateString, ref sourceReferenceEpoch, ref latitude_new, ref longitude_new, ref height_new,
                                      dest, ref nextYearEpoch, out latitude_next, out longitude_next, out height_next);
                TransformationFactory.GeoToXyz(ref latitude_next, ref longitude_next, ref height_next, out destinationPositionX, out destinationPositionY, out destinationPositionZ);

                // The differences are in the units GeoToXyz produces, per year, because the epoch
                // gap is exactly one year.
                velocityX = destinationPositionX - sourcePositionX;
                velocityY = destinationPositionY - sourcePositionY;
                velocityZ = destinationPositionZ - sourcePositionZ;
            }
            return true;
        }
        #endregion ITRF Related

#region IDatumTransformationTimeDependent methods/props
        /// <summary>
        /// Determines whether the current transformation had been initialized correctly.
        /// </summary>
        /// <returns>A bool value indicating whether the transformation had been initialized correctly.</returns>
        public bool IsDatumTransformationInitialized()
        {
            if (TargetFrame == null)
            {
                return true;
            }
            if (TargetFrame.ReferenceFrameEpoch == ReferenceFrameEpoch.EpochUser)
            {
                // User epochs are accepted only within 1984.0 to 2084.0 inclusive. A missing
                // target frame counts as initialised.
                if (1984.0 <= TargetFrame.UserEpoch && TargetFrame.UserEpoch <= 2084.0)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
#endregion IDatumTransformationTimeDependent methods/props

        #endregion Private Methods
    }
}
