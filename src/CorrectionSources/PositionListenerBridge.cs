/*
 * Turns position updates from the driver proxy layer into the program's own observation objects
 * and queues them as events. onPositionUpdate is the callback entry point. It passes the proxy
 * container to ConvertObservations, then passes the result and the queue's Sensor to
 * CoordinateTransformation.TransformCoordinates, and finally enqueues a
 * PositioningObservationEventArgs on EventInvokeQueue. ConvertObservations switches on each proxy
 * observation's type, copies its values into a matching observation class, and translates proxy
 * enums into domain enums through the nested mapping tables. If no queue is assigned, or any step
 * throws, the update is dropped and nothing is delivered.
 */
using System;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Gnss.Bridge.Features.Rtk;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace CorrectionSources
{
    /// <summary>
    /// This class represents the systems position listener wrapper.
    /// </summary>
    internal class PositionListenerBridge : IPositionListenerProxy, IListenerBridge<PositioningObservationEventArgs>
    {
        /// <summary>
        /// Gets or sets the event invoke queue.
        /// </summary>
        public IEventInvokeQueue<PositioningObservationEventArgs> EventInvokeQueue { get; set; }

        /// <summary>
        /// Gets or sets the event handler.
        /// </summary>
        public EventHandler<PositioningObservationEventArgs> EventHandler { get; set; }

        /// <summary>
        /// The event callback method when new GPS listener data is available.
        /// </summary>
        /// <param name="positioningObservationUpdate">The event data.<see cref="PositioningObservationUpdateProxy.PositioningObservationUpdate"/></param>
        public override void onPositionUpdate(PositioningObservationUpdateProxy positioningObservationUpdate)
        {
            // Conversion, transformation and enqueue all sit inside one try block. A failure in
            // any step loses this whole update rather than one observation, and the exception does
            // not reach the caller of the callback.
            try
            {
                // Each update gets a fresh container from ConvertObservations. The event argument
                // built below therefore holds a container that no other update shares.
                var observationContainer = ConvertObservations(
                    positioningObservationUpdate.getObservations());

                // The container is passed in and is the same object that gets enqueued afterwards.
                // Whatever the transformation changes in it is what listeners receive. The Sensor
                // needed for the transformation is read from EventInvokeQueue here.
                CoordinateTransformation.TransformCoordinates(EventInvokeQueue.Sensor, observationContainer);

                // The property is read once into a local. The null check and the Enqueue call then
                // use the same queue, even if EventInvokeQueue is reassigned between them.
                IEventInvokeQueue<PositioningObservationEventArgs> eventInvokeQueue = this.EventInvokeQueue;
                if (eventInvokeQueue == null)
                {
                    // There is no queue to deliver to, so the converted and transformed
                    // observations are discarded.
                    return;
                }

                // The observations go to the queue instead of being raised through EventHandler
                // here. When and on which thread listeners run is left to the queue.
                eventInvokeQueue.Enqueue(
                    new PositioningObservationEventArgs(observationContainer));
            }
            catch
            {
                // positioning observation discarded when thrown xception
            }
        }

        /// <summary>
        /// Converts a GNSS observation container wrapper to an ssi observation container.
        /// <see cref="GNSSObservationContainerProxy.GNSSObservationContainer"/>
        /// <see cref="IObservationContainer"/>
        /// </summary>
        /// <param name="observationContainerProxy"></param>
        /// <returns>converted observation container</returns>
        public static ObservationContainer ConvertObservations(GNSSObservationContainerProxy observationContainerProxy)
        {
            // The container starts empty, and observations are appended in the order the proxy
            // returns them. An update that holds only unknown types still returns an empty
            // container, never null.
            ObservationContainer observations = new ObservationContainer();

            // Every proxy observation is handled independently. Its type decides which static
            // IGNSSObservationProxy helper is used to view it as a specific observation.
            foreach (IGNSSObservationProxy observation in observationContainerProxy.getObservations())
            {
                // The type is read once per observation, and the switch below uses it to pick both
                // the helper and the domain class to build.
                GNSSObservationTypeProxy observationType = observation.getObservationType();

                switch (observationType)
                {
                    // The Coordinates constructor receives longitude first, then latitude, then
                    // height. Keep this order when editing, because the arguments are positional.
                    case GNSSObservationTypeProxy.OT_Coordinate:
                        // getCoordinates is called separately for each of the three components
                        // rather than once into a local.
                        ICoordinateObservationProxy coordinateObservationProxy = IGNSSObservationProxy.getCoordinateObservation(observation);
                        observations.Add(
                            new CoordinateObservation(
                                new Coordinates(
                                    coordinateObservationProxy.getCoordinates().getLongitude(), 
                                    coordinateObservationProxy.getCoordinates().getLatitude(), 
                                    coordinateObservationProxy.getCoordinates().getHeight())));
                        break;

                    case GNSSObservationTypeProxy.OT_GPSTime:
                        // The time is built by adding the proxy's GPS time, in seconds, to this
                        // fixed base DateTime. For example, a reported value of 90 gives the base
                        // plus one minute and thirty seconds. The GPS-UTC offset is passed through
                        // unchanged as a separate constructor argument.
                        DateTime gpsTime = new DateTime(1970, 1, 1);
                        IGPSTimeObservationProxy gpsTimeObservation = IGNSSObservationProxy.getGPSTimeObservation(observation);
                        observations.Add(
                            new GpsTimeObservation(gpsTime.AddSeconds(gpsTimeObservation.getGPSTime()), gpsTimeObservation.getGPSUTCOffset()));
                        break;

                    // The proxy solution type is looked up in SolutionTypeMap by its proxy value,
                    // and the paired domain SolutionType is stored.
                    case GNSSObservationTypeProxy.OT_SolutionType:
                        ISolutionTypeObservationProxy solutionTypeObservation = IGNSSObservationProxy.getSolutionTypeObservation(observation);
                        observations.Add(
                            new SolutionTypeObservation(MappingTable<SolutionTypeMap, SolutionType, SolutionTypeProxy>.Map.MapValueToKey(solutionTypeObservation.getSolutionType())));
                        break;

                    // Horizontal and vertical precision are copied as given, with no scaling or
                    // unit conversion.
                    case GNSSObservationTypeProxy.OT_Precision:
                        IPrecisionObservationProxy precisionObservation = IGNSSObservationProxy.getPrecisionObservation(observation);
                        observations.Add(
                            new PrecisionObservation(
                                precisionObservation.getHorizontalPrecision(),
                                precisionObservation.getVerticalPrecision()));
                        break;

                    case GNSSObservationTypeProxy.OT_CorrectionAge:
                        // The proxy age is read as seconds and wrapped in a TimeSpan, so an age of
                        // 3 becomes a three-second span.
                        TimeSpan correctionAge = TimeSpan.FromSeconds(IGNSSObservationProxy.getCorrectionAgeObservation(observation).getAge());
                        observations.Add(
                            new CorrectionAgeObservation(correctionAge));
                        break;

                    // HDOP, VDOP and PDOP are passed positionally in that order, so the order must
                    // match the DilutionOfPrecisionObservation constructor's parameters.
                    case GNSSObservationTypeProxy.OT_DilutionOfPrecision:
                        IDilutionOfPrecisionObservationProxy dilutionOfPrecisionObservation = IGNSSObservationProxy.getDilutionOfPrecisionObservation(observation);
                        observations.Add(
                            new DilutionOfPrecisionObservation(
                                dilutionOfPrecisionObservation.getHDOP(),
                                dilutionOfPrecisionObservation.getVDOP(),
                                dilutionOfPrecisionObservation.getPDOP()));
                        break;

                    case GNSSObservationTypeProxy.OT_Epoch:
                        IEpochObservationProxy epochObservation = IGNSSObservationProxy.getEpochObservation(observation);
                        observations.Add(
                            new EpochObservation(
                                epochObservation.getEpoch()));
                        break;

                    // The extended form carries the same three values as the plain dilution case,
                    // followed by GDOP and TDOP.
                    case GNSSObservationTypeProxy.OT_ExtendedDilutionOfPrecision:
                        IExtendedDilutionOfPrecisionObservationProxy extendedDilutionOfPrecisionObservation = IGNSSObservationProxy.getExtendedDilutionOfPrecisionObservation(observation);
                        observations.Add(
                            new ExtendedDilutionOfPrecisionObservation(
                                extendedDilutionOfPrecisionObservation.getHDOP(),
                                extendedDilutionOfPrecisionObservation.getVDOP(),
                                extendedDilutionOfPrecisionObservation.getPDOP(),
                                extendedDilutionOfPrecisionObservation.getGDOP(),
                                extendedDilutionOfPrecisionObservation.getTDOP()));
                        break;

                    // Reference frame and tectonic plate are each translated through their own
                    // mapping table. The epoch is copied directly from the proxy.
                    case GNSSObservationTypeProxy.OT_ReferenceSystem:
                        IReferenceSystemObservationProxy referenceSystemObservation = IGNSSObservationProxy.getReferenceSystemObservation(observation);
                        observations.Add(
                            new ReferenceSystemObservation(MappingTable<ReferenceFrameMap, ReferenceFrame, ReferenceFrameProxy>.Map.MapValueToKey(referenceSystemObservation.getReferenceFrame()),
                                MappingTable<TectonicPlateTypeMap, TectonicPlate, TectonicPlateProxy>.Map.MapValueToKey(referenceSystemObservation.getTectonicPlate()),
                                referenceSystemObservation.getEpoch()));
                        break;

                    case GNSSObservationTypeProxy.OT_RMS:
                        IRMSObservationProxy rmsObservation = IGNSSObservationProxy.getRMSObservation(observation);
                        observations.Add(
                            new RmsObservation(rmsObservation.getRMS()));
                        break;

                    case GNSSObservationTypeProxy.OT_RatioAtInitialization:
                        IRatioAtInitializationObservationProxy ratioAtInitializationObservation = IGNSSObservationProxy.getRatioAtInitializationObservation(observation);
                        observations.Add(
                            new RatioAtInitializationObservation(ratioAtInitializationObservation.getRatio()));
                        break;

                    // The status is translated with RtkErrorStatusMap, defined near the end of
                    // this class. The pairing listed there, not the similarity of names, decides
                    // which domain status a proxy code becomes.
                    case GNSSObservationTypeProxy.OT_RTKStatus:
                        IRTKStatusObservationProxy rtkStatusObservation = IGNSSObservationProxy.getRTKStatusObservation(observation);
                        observations.Add(
                            new RtkStatusObservation(MappingTable<RtkErrorStatusMap, RTKErrorStatus, RTKErrorStatusProxy>.Map.MapValueToKey(rtkStatusObservation.getRTKErrorStatus())));
                        break;

                    // Progress is translated with RtkProgressStatusMap, which pairs only two
                    // values.
                    case GNSSObservationTypeProxy.OT_RTKProgressStatus:
                        IRTKProgressObservationProxy rtkProgressObservation = IGNSSObservationProxy.getRTKProgressObservation(observation);
                        observations.Add(
                            new RtkProgressObservation(
                                MappingTable<RtkProgressStatusMap, RTKProgressStatus, RTKProgressStatusProxy>.Map.MapValueToKey(rtkProgressObservation.getRTKProgressStatus())));
                        break;

                    // Only the satellite count is carried over from the proxy.
                    case GNSSObservationTypeProxy.OT_Satellites:
                        ISatellitesObservationProxy satellitesObservation = IGNSSObservationProxy.getSatellitesObservation(observation);
                        observations.Add(
                            new SatellitesObservation(satellitesObservation.getNumberOfSatellites()));
                        break;

                    // This uses the same longitude, latitude, height order as the plain coordinate
                    // case but is wrapped in GroundCoordinateObservation. Both kinds end up in the
                    // same container that is later handed to CoordinateTransformation.
                    case GNSSObservationTypeProxy.OT_GroundCoordinate:
                        IGroundCoordinateObservationProxy groundCoordinateObservationProxy = IGNSSObservationProxy.getGroundCoordinateObservation(observation);
                        observations.Add(
                            new GroundCoordinateObservation(
                                    new Coordinates(
                                    groundCoordinateObservationProxy.getCoordinates().getLongitude(),
                                    groundCoordinateObservationProxy.getCoordinates().getLatitude(),
                                    groundCoordinateObservationProxy.getCoordinates().getHeight())));
                        break;

                    // Ground precision mirrors the plain precision case, copying horizontal then
                    // vertical.
                    case GNSSObservationTypeProxy.OT_GroundPrecision:
                        IGroundPrecisionObservationProxy groundPrecisionObservation = IGNSSObservationProxy.getGroundPrecisionObservation(observation);
                        observations.Add(
                            new GroundPrecisionObservation(
                                groundPrecisionObservation.getHorizontalPrecision(),
                                groundPrecisionObservation.getVerticalPrecision()));
                        break;

                    case GNSSObservationTypeProxy.OT_IMUAlignmentStatus:
                        IIMUAlignmentStatusObservationProxy iMUAlignmentStatusObservation = IGNSSObservationProxy.getIMUAlignmentStatusObservation(observation);
                        observations.Add(
                            new IMUAlignmentStatusObservation(
                                MappingTable<ImuAlignmentStatusMap, IMUAlignmentStatus, IMUAlignmentStatusProxy>.Map.MapValueToKey(iMUAlignmentStatusObservation.getIMUAlignmentStatus())));
                        break;

                    // Tilt values are set through an object initializer rather than a constructor.
                    // A property left out of the initializer would keep its default value without
                    // any compile error.
                    case GNSSObservationTypeProxy.OT_GNSSTilt:
                        IGNSSTiltObservationProxy gNSSTiltObservation = IGNSSObservationProxy.getGNSSTiltObservation(observation);
                        observations.Add(
                            new TiltObservation()
                            {
                                Pitch = gNSSTiltObservation.getPitch(),
                                Roll = gNSSTiltObservation.getRoll(),
                                Yaw = gNSSTiltObservation.getYaw()
                            });
                        break;

                    // Like the tilt case, the three precision values are assigned by property
                    // name, so their order here does not matter.
                    case GNSSObservationTypeProxy.OT_TiltPrecision:
                        ITiltPrecisionObservationProxy tiltPrecisionObservation = IGNSSObservationProxy.getTiltPrecisionObservation(observation);
                        observations.Add(
                            new TiltPrecisionObservation()
                            {
                                PitchPrecision = tiltPrecisionObservation.getPitchPrecision(),
                                RollPrecision = tiltPrecisionObservation.getRollPrecision(),
                                YawPrecision = tiltPrecisionObservation.getYawPrecision()
                            });
                        break;

                    // Direction disturbance and strength disturbance are passed positionally in
                    // that order.
                    case GNSSObservationTypeProxy.OT_MagneticDisturbance:
                        IMagneticDisturbanceObservationProxy magneticDisturbanceObservation = IGNSSObservationProxy.getMagneticDisturbanceObservation(observation);
                        observations.Add(
                            new MagneticDisturbanceObservation(
                                magneticDisturbanceObservation.getMagneticDirectionDisturbance(),
                                magneticDisturbanceObservation.getMagneticStrengthDisturbance()));
                        break;

                    // Heading, horizontal and vertical components are passed positionally in that
                    // order.
                    case GNSSObservationTypeProxy.OT_Velocity:
                        IVelocityObservationProxy velocityObservation = IGNSSObservationProxy.getVelocityObservation(observation);
                        observations.Add(
                            new VelocityObservation(velocityObservation.getHeading(), velocityObservation.getHorizontal(), velocityObservation.getVertical()));
                        break;

                    // The six distinct entries of the symmetric 3x3 variance-covariance matrix are
                    // copied in row order (xx, xy, xz, yy, yz, zz), followed by the unit variance.
                    case GNSSObservationTypeProxy.OT_VCV:
                        IVCVObservationProxy vCVObservation = IGNSSObservationProxy.getVCVObservation(observation);
                        observations.Add(
                            new VCVObservation(vCVObservation.getVCVxx(),
                                vCVObservation.getVCVxy(),
                                vCVObservation.getVCVxz(),
                                vCVObservation.getVCVyy(),
                                vCVObservation.getVCVyz(),
                                vCVObservation.getVCVzz(),
                                vCVObservation.getUnitVariance()));
                        break;

                    // Seven positional values are passed: north, east and height sigmas, the
                    // north-east covariance, then the error ellipse's semi-major axis, semi-minor
                    // axis and orientation.
                    case GNSSObservationTypeProxy.OT_PositionSigma:
                        IPositionSigmaObservationProxy positionSigmaObservation = IGNSSObservationProxy.getPositionSigmaObservation(observation);
                        observations.Add(
                            new PositionSigmaObservation(positionSigmaObservation.getSigmaNorth(),
                                positionSigmaObservation.getSigmaEast(),
                                positionSigmaObservation.getSigmaHeight(),
                                positionSigmaObservation.getCovarianceNE(),
                                positionSigmaObservation.getSemiMajorAxis(),
                                positionSigmaObservation.getSemiMinorAxis(),
                                positionSigmaObservation.getOrientation()));
                        break;

                    // The RTX position type is translated through RtxPositionTypeMap by its proxy
                    // value.
                    case GNSSObservationTypeProxy.OT_RTXPositionType:
                        IRTXPositionTypeObservationProxy rtxPositionTypeObservation = IGNSSObservationProxy.getRTXPositionTypeObservation(observation);
                        observations.Add(
                            new RTXPositionTypeObservation(
                                MappingTable<RtxPositionTypeMap, RTXPositionType, RTXPositionTypeProxy>.Map.MapValueToKey(rtxPositionTypeObservation.getRTXPositionType())));
                        break;

                    // The X, Y and Z components are copied in that order.
                    case GNSSObservationTypeProxy.OT_RTXVelocity:
                        IRTXVelocityObservationProxy rtxVelocityObservation = IGNSSObservationProxy.getRTXVelocityObservation(observation);
                        observations.Add(
                            new RTXVelocityObservation(
                                rtxVelocityObservation.getX(),
                                rtxVelocityObservation.getY(),
                                rtxVelocityObservation.getZ()));
                        break;

                    case GNSSObservationTypeProxy.OT_GeoidUndulation:
                        IGeoidUndulationObservationProxy geoidUndulationObservation = IGNSSObservationProxy.getGeoidUndulationObservation(observation);
                        // Only the deviation comes from the proxy. The second argument is the
                        // fixed text "RTCM" for every undulation produced here.
                        observations.Add(
                            new GeoidUndulationObservation(geoidUndulationObservation.getDeviation(), "RTCM"));
                        break;

                    case GNSSObservationTypeProxy.OT_MotionState:
                        IMotionStateObservationProxy motionStateObservation = IGNSSObservationProxy.getMotionStateObservation(observation);
                        // Motion state is translated with a mapping table nested in
                        // PositioningMotionStateAdapter rather than one of the maps declared in
                        // this class.
                        observations.Add(
                            new MotionStateObservation(MappingTable<PositioningMotionStateAdapter.MotionStateMappingTable, MotionState, MotionStateProxy>.Map.MapValueToKey(motionStateObservation.getState())));
                        break;

                    // Unrecognised observation types are skipped and the loop moves on, so one
                    // unknown entry does not cost the other observations in the same update.
                    default:
                        // Observation not known throw it away
                        continue;
                }
            }

            // The returned container holds one domain observation per recognised proxy
            // observation, in the original order.
            return observations;
        }

        #region Mapping

        /// <summary>
        /// Each mapping class fills its table in Fill with pairs given domain value first and proxy
        /// value second. ConvertObservations looks a proxy value up with MapValueToKey to get the
        /// paired domain value back.
        /// </summary>
        private class RtkErrorStatusMap : MappingTable<RtkErrorStatusMap, RTKErrorStatus, RTKErrorStatusProxy>
        {
            protected override void Fill()
            {
                // The pairs do not always match by name. For example, a proxy RTKES_NoBaseStation
                // comes back as NoRTKFloat, and the next line makes RTKES_PDOPExceedsMask come
                // back as RTXNotAvailable.
                this.Add(RTKErrorStatus.NoRTKFloat, RTKErrorStatusProxy.RTKES_NoBaseStation);
                this.Add(RTKErrorStatus.RTXNotAvailable, RTKErrorStatusProxy.RTKES_PDOPExceedsMask);
                this.Add(RTKErrorStatus.RadioLinkDown, RTKErrorStatusProxy.RTKES_RadioLinkDown);
                this.Add(RTKErrorStatus.DataNotSynced, RTKErrorStatusProxy.RTKES_DataNotSynced);
                this.Add(RTKErrorStatus.NewBaseStationDetected, RTKErrorStatusProxy.RTKES_NewBaseStationDetectedWait);
                this.Add(RTKErrorStatus.RTKUnableToInitialize, RTKErrorStatusProxy.RTKES_RTKUnableToInitialize);
                this.Add(RTKErrorStatus.RMSExceedsLimit, RTKErrorStatusProxy.RTKES_RMSExceedsLimit);
                this.Add(RTKErrorStatus.LowRoverSVSignalStrength, RTKErrorStatusProxy.RTKES_LowRoverSVSignalStrength);
                this.Add(RTKErrorStatus.InsufficientL2Measurement, RTKErrorStatusProxy.RTKES_InsufficientL2Measurement);
                this.Add(RTKErrorStatus.InsufficientAveraging, RTKErrorStatusProxy.RTKES_InsufficientAveraging);
                this.Add(RTKErrorStatus.LessThan5SVs, RTKErrorStatusProxy.RTKES_LessThan5SVs);
                this.Add(RTKErrorStatus.WaitingForL2SVsAtRover, RTKErrorStatusProxy.RTKES_WaitingForL2SVsAtRover);
                this.Add(RTKErrorStatus.WaitingForL2BaseData, RTKErrorStatusProxy.RTKES_WaitingForL2BaseData);
                this.Add(RTKErrorStatus.LowRefStationSVSignalStrength, RTKErrorStatusProxy.RTKES_LowRefStationSVSignalStrength);
                this.Add(RTKErrorStatus.NoRTXOffshore, RTKErrorStatusProxy.RTKES_NoRTXOffshore);
                this.Add(RTKErrorStatus.ImuError, RTKErrorStatusProxy.RTKES_ImuError);
                this.Add(RTKErrorStatus.ImuExcessiveBias, RTKErrorStatusProxy.RTKES_ImuExcessiveBias);
            }
        }

        /// <summary>
        /// This table serves the reference-frame argument of ReferenceSystemObservation. Here each
        /// domain frame pairs with the proxy constant of the same name.
        /// </summary>
        private class ReferenceFrameMap : MappingTable<ReferenceFrameMap, ReferenceFrame, ReferenceFrameProxy>
        {
            protected override void Fill()
            {
                this.Add(ReferenceFrame.Off, ReferenceFrameProxy.ReferenceFrame_Off);
                this.Add(ReferenceFrame.Unknown, ReferenceFrameProxy.ReferenceFrame_Unknown);
                this.Add(ReferenceFrame.ITRF1988, ReferenceFrameProxy.ReferenceFrame_ITRF1988);
                this.Add(ReferenceFrame.ITRF1989, ReferenceFrameProxy.ReferenceFrame_ITRF1989);
                this.Add(ReferenceFrame.ITRF1990, ReferenceFrameProxy.ReferenceFrame_ITRF1990);
                this.Add(ReferenceFrame.ITRF1991, ReferenceFrameProxy.ReferenceFrame_ITRF1991);
                this.Add(ReferenceFrame.ITRF1992, ReferenceFrameProxy.ReferenceFrame_ITRF1992);
                this.Add(ReferenceFrame.ITRF1993, ReferenceFrameProxy.ReferenceFrame_ITRF1993);
                this.Add(ReferenceFrame.ITRF1994, ReferenceFrameProxy.ReferenceFrame_ITRF1994);
                this.Add(ReferenceFrame.ITRF1996, ReferenceFrameProxy.ReferenceFrame_ITRF1996);
                this.Add(ReferenceFrame.ITRF1997, ReferenceFrameProxy.ReferenceFrame_ITRF1997);
                this.Add(ReferenceFrame.ITRF2000, ReferenceFrameProxy.ReferenceFrame_ITRF2000);
                this.Add(ReferenceFrame.ITRF2005, ReferenceFrameProxy.ReferenceFrame_ITRF2005);
                this.Add(ReferenceFrame.ITRF2008, ReferenceFrameProxy.ReferenceFrame_ITRF2008);
                this.Add(ReferenceFrame.NAD83, ReferenceFrameProxy.ReferenceFrame_NAD83);
                this.Add(ReferenceFrame.ETRS89, ReferenceFrameProxy.ReferenceFrame_ETRS89);
                this.Add(ReferenceFrame.ETRF2000R05, ReferenceFrameProxy.ReferenceFrame_ETRF2000R05);
                this.Add(ReferenceFrame.NAD83CSRS, ReferenceFrameProxy.ReferenceFrame_NAD83CSRS);
                this.Add(ReferenceFrame.NAD83CORS96, ReferenceFrameProxy.ReferenceFrame_NAD83CORS96);
                this.Add(ReferenceFrame.GDA94, ReferenceFrameProxy.ReferenceFrame_GDA94);
                this.Add(ReferenceFrame.SIRGAS2000, ReferenceFrameProxy.ReferenceFrame_SIRGAS2000);
                this.Add(ReferenceFrame.SIRGAS95, ReferenceFrameProxy.ReferenceFrame_SIRGAS95);
                this.Add(ReferenceFrame.SIRGASCON, ReferenceFrameProxy.ReferenceFrame_SIRGASCON);
                this.Add(ReferenceFrame.NAD83PA11, ReferenceFrameProxy.ReferenceFrame_NAD83PA11);
                this.Add(ReferenceFrame.RGF93v2, ReferenceFrameProxy.ReferenceFrame_RGF93v2);
                this.Add(ReferenceFrame.NAD832011, ReferenceFrameProxy.ReferenceFrame_NAD832011);
                this.Add(ReferenceFrame.NAD83MA11, ReferenceFrameProxy.ReferenceFrame_NAD83MA11);
                this.Add(ReferenceFrame.JGD2000, ReferenceFrameProxy.ReferenceFrame_JGD2000);
                this.Add(ReferenceFrame.POSGAR07, ReferenceFrameProxy.ReferenceFrame_POSGAR07);
                this.Add(ReferenceFrame.CGCS2000, ReferenceFrameProxy.ReferenceFrame_CGCS2000);
                this.Add(ReferenceFrame.NZGD2000, ReferenceFrameProxy.ReferenceFrame_NZGD2000);
                this.Add(ReferenceFrame.RGAF09, ReferenceFrameProxy.ReferenceFrame_RGAF09);
                this.Add(ReferenceFrame.RGFG95, ReferenceFrameProxy.ReferenceFrame_RGFG95);
                this.Add(ReferenceFrame.RGNC9193, ReferenceFrameProxy.ReferenceFrame_RGNC9193);
                this.Add(ReferenceFrame.RGR92, ReferenceFrameProxy.ReferenceFrame_RGR92);
                this.Add(ReferenceFrame.RGTAAF07, ReferenceFrameProxy.ReferenceFrame_RGTAAF07);
                this.Add(ReferenceFrame.MAGNASIRGAS, ReferenceFrameProxy.ReferenceFrame_MAGNASIRGAS);
                this.Add(ReferenceFrame.EST97, ReferenceFrameProxy.ReferenceFrame_EST97);
                this.Add(ReferenceFrame.ITRF2014, ReferenceFrameProxy.ReferenceFrame_ITRF2014);
                this.Add(ReferenceFrame.GDA2020, ReferenceFrameProxy.ReferenceFrame_GDA2020);
                this.Add(ReferenceFrame.NAD83CSRS1997, ReferenceFrameProxy.ReferenceFrame_NAD83CSRS1997);
                this.Add(ReferenceFrame.NAD83CSRS2002, ReferenceFrameProxy.ReferenceFrame_NAD83CSRS2002);
                this.Add(ReferenceFrame.NAD83CSRS2010, ReferenceFrameProxy.ReferenceFrame_NAD83CSRS2010);

            }
        }

        /// <summary>
        /// Only the two available states are paired. RtkProgressObservation gets its value from
        /// this table.
        /// </summary>
        private class RtkProgressStatusMap : MappingTable<RtkProgressStatusMap, RTKProgressStatus, RTKProgressStatusProxy>
        {
            protected override void Fill()
            {
                this.Add(RTKProgressStatus.RTKAvailable, RTKProgressStatusProxy.RTKProgressStatus_RtkAvailable);
                this.Add(RTKProgressStatus.RTXAvailable, RTKProgressStatusProxy.RTKProgressStatus_RtxAvailable);
            }
        }

        private class ImuAlignmentStatusMap : MappingTable<ImuAlignmentStatusMap, IMUAlignmentStatus, IMUAlignmentStatusProxy>
        {

        }

        private class RtxPositionTypeMap : MappingTable<RtxPositionTypeMap, RTXPositionType, RTXPositionTypeProxy>
        {

        }

        /// <summary>
        /// This table gives SolutionTypeObservation its domain value from the proxy solution type.
        /// </summary>
        private class SolutionTypeMap : MappingTable<SolutionTypeMap, SolutionType, SolutionTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(SolutionType.Autonomous, SolutionTypeProxy.ST_Autonomous);
                this.Add(SolutionType.RTKFloat, SolutionTypeProxy.ST_RTKFloat);
                this.Add(SolutionType.RTKFixed, SolutionTypeProxy.ST_RTKFixed);
                this.Add(SolutionType.HDRTK, SolutionTypeProxy.ST_HDRTK);
                this.Add(SolutionType.Differential, SolutionTypeProxy.ST_Differential);
                this.Add(SolutionType.XFill, SolutionTypeProxy.ST_XFill);
                // The domain value WAAS pairs with the proxy's ST_SBAS, so a proxy ST_SBAS
                // solution is reported as WAAS.
                this.Add(SolutionType.WAAS, SolutionTypeProxy.ST_SBAS);
                this.Add(SolutionType.RTX, SolutionTypeProxy.ST_RTX);
                this.Add(SolutionType.XFillRTX, SolutionTypeProxy.ST_XFillRTX);
                this.Add(SolutionType.RTXCode, SolutionTypeProxy.ST_RTXCode);
            }
        }
        #endregion
    }
}
