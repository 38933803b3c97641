/*
 * Supplies geoid undulation observations for GNSS positions, using a native geoid transformer that
 * the transformation factory creates. Native support is checked once, in the constructor. The grid
 * path can be set until the first undulation request initializes the transformer lazily. After
 * that, path changes are ignored until Dispose clears the initialized state. The height offset is
 * computed from either the original or the transformed coordinates, chosen by whether the
 * transformed reference frame matches the geoid's WGS84 basis. Transformer failures surface as
 * null observations or empty names.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon.Core;
using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Positioning;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk.Internal
{
    /// <summary>
    /// Keeps at most one long-lived transformer, created on the first undulation request and
    /// released by Dispose.
    /// </summary>
    internal class VerticalAdjustment : VerticalAdjustmentBase
    {
        /// <summary>
        /// Fixed at construction; when false, every public operation here returns null or an empty
        /// string without touching the factory.
        /// </summary>
        private readonly bool _isNativeTransformerSupported;

        private string _geoidGridFileFullPath;
        /// <summary>
        /// Set from the transformer after a successful Initialize, and compared against the
        /// reference frame of transformed observations to decide which coordinates to use.
        /// </summary>
        private bool _isGeoidWgs84Based;
        /// <summary>
        /// Set after the first initialization attempt whether or not it succeeded, so a blank path
        /// or a failing grid is not retried on every call.
        /// </summary>
        private bool _isGeoidInitialized;
        private IGeoidTransformer _geoidTransformer;
        private ITransformationFactory _transformationFactory;

        public ITransformationFactory TransformationFactory
        {
            get { return _transformationFactory; }
            set { _transformationFactory = value; }
        }

        public VerticalAdjustment(ITransformationFactory transformationFactory)
        {
            TransformationFactory = transformationFactory;
            // A null factory makes support false, so the later calls through TransformationFactory
            // are skipped on every path guarded by this flag.
            _isNativeTransformerSupported = TransformationFactory != null && TransformationFactory.CheckGeoidNativeLib();
        }

        /// <summary>
        /// Returning early when unsupported leaves _isGeoidInitialized false, so the path setter
        /// keeps accepting values.
        /// </summary>
        private void InitializeGeoidTransformerParameters()
        {
            if (!_isNativeTransformerSupported) return;
            if (!string.IsNullOrWhiteSpace(GeoidGridFileFullPath))
            {
                _geoidTransformer = TransformationFactory.CreateGeoidTransformer();
                // A non-zero result from Initialize means failure; the transformer is then
                // released and nulled, so GetGeoidUndulationObservation returns null until Dispose
                // allows a retry.
                if (_geoidTransformer.Initialize(GeoidGridFileFullPath) != 0)
                {
                    _geoidTransformer?.Dispose();
                    _geoidTransformer = null;
                }
                else
                {
                    _isGeoidWgs84Based = _geoidTransformer.IsGeoidModelWGS84Based();
                }
            }
            _isGeoidInitialized = true;
        }

        public override string GeoidGridFileFullPath
        {
            get { return _geoidGridFileFullPath; }
            set
            {
                // Once the transformer has been initialized, a new path would not take effect, so
                // the assignment is silently dropped.
                if (_isGeoidInitialized) return;
                // Blank values skip validation and clear the path, which later means no
                // transformer is created.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    TransformationFactory.ValidateGeoidFileExtension(value);
                    TransformationFactory.ValidateGeoidFileExists(value);
                }

                _geoidGridFileFullPath = value;
            }
        }

        public override string GetGeoidModelName()
        {
            if (!_isNativeTransformerSupported) return string.Empty;

            var transformer = _geoidTransformer;
            // Reuses the long-lived transformer when one exists; otherwise a temporary one is
            // initialized from the current path and disposed by the using block without being
            // stored.
            if (transformer != null) return GetGeoidModelName(transformer);

            using (transformer = TransformationFactory.CreateGeoidTransformer())
            {
                if (transformer.Initialize(GeoidGridFileFullPath) != 0) return string.Empty;
                return GetGeoidModelName(transformer);
            }
        }

        private string GetGeoidModelName(IGeoidTransformer transformer)
        {
            return transformer?.GeoidModelName ?? string.Empty;
        }

        public GeoidUndulationObservation GetGeoidUndulationObservation(IObservationContainer observationContainer, List<IObservation> transformedObservations)
        {
            if (!_isNativeTransformerSupported) return null;

            if (!_isGeoidInitialized)
            {
                InitializeGeoidTransformerParameters();
            }

            if (_geoidTransformer == null) return null;
            // An undulation already present in the container takes precedence, so none is
            // computed.
            if (observationContainer.HasObservation<IGeoidUndulationObservation>(ObservationType.GeoidUndulation)) return null;

            var coordinates = GetCoordinates(observationContainer, transformedObservations);
            var undulation = GetGeoidUndulation(coordinates);

            // NaN is the failure signal from GetGeoidUndulation for a null coordinate or a
            // non-zero transformer result.
            if (double.IsNaN(undulation)) return null;

            return new GeoidUndulationObservation(undulation, _geoidTransformer.GeoidModelName);
        }

        /// <summary>
        /// Transformed coordinates are used only when the list is non-empty, carries a reference
        /// system whose WGS84-ness equals the geoid's, and carries a coordinate. Example: a
        /// WGS84-based geoid with frame ITRF2008 gives true == true, so the transformed coordinates
        /// are used. A frame outside the list gives false != true, so the original coordinates are
        /// used.
        /// </summary>
        private Coordinates GetCoordinates(IObservationContainer observationContainer, List<IObservation> transformedObservationList)
        {
            if (!transformedObservationList.Any())
            {
                return observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
            }

            var transformedObservationContainer = new ObservationContainer(transformedObservationList);
            if (!transformedObservationContainer.HasObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem))
            {
                return observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
            }

            var referenceSystemObservation = transformedObservationContainer.GetObservation<IReferenceSystemObservation>(ObservationType.ReferenceSystem);
            if (referenceSystemObservation == null || _isGeoidWgs84Based != IsReferenceFrameWgs84(referenceSystemObservation.ReferenceFrame))
            {
                return observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
            }

            if (transformedObservationContainer.HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
            {
                return transformedObservationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
            }

            return observationContainer.GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
        }

        private double GetGeoidUndulation(Coordinates coordinates)
        {
            double undulation;
            if (_geoidTransformer == null) return double.NaN;
            if (coordinates == null) return double.NaN;
            if (_geoidTransformer.CalculateGeoidUndulation(coordinates.Latitude, coordinates.Longitude, coordinates.Height, out undulation) !=
                0) return double.NaN;

            return undulation;
        }

        public override void Dispose()
        {
            _geoidTransformer?.Dispose();
            _geoidTransformer = null;
            // Clearing the flag lets the path be set again, and the next undulation request
            // re-initializes.
            _isGeoidInitialized = false;
        }

        private bool IsReferenceFrameWgs84(ReferenceFrame referenceFrame)
        {
            // Only the listed frames count as WGS84-compatible; every other frame, including ones
            // added to the enum later, returns false.
            switch (referenceFrame)
            {
                case ReferenceFrame.WGS_84:
                case ReferenceFrame.ATRF97_2001:
                case ReferenceFrame.ATRF2000:
                case ReferenceFrame.ITRF96:
                case ReferenceFrame.ITRF97:
                case ReferenceFrame.ITRF2000:
                case ReferenceFrame.ITRF2005:
                case ReferenceFrame.ITRF2008:
                case ReferenceFrame.ETRF89:
                case ReferenceFrame.ETRF2000:
                case ReferenceFrame.NkG:
                case ReferenceFrame.JGD2000:
                case ReferenceFrame.ITRF2014:
                    return true;
                default:
                    return false;
            }
        }
    }
}
