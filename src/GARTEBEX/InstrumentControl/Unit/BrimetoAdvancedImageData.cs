/*
 * Extends the basic image data with camera geometry so that pixels, angles and 3D points can be
 * converted into one another. The constructor pulls the capture's calibration properties and
 * builds one spatial image from them, adding the EDM offset when the capture has it. It also
 * records whether the image is flipped in both axes and takes the slope distance as the focus
 * distance. Every conversion goes through the spatial image in normalized 0..1 column/row
 * coordinates. Results are flipped when needed and scaled by Size, while pixel inputs are divided
 * by Size, range-checked and flipped before use. FocusDistance is passed as the depth for the
 * beam, angle-to-pixel and pixel-to-point/angle projections.
 */
using System;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl.Unit.Image;
using GARTEBEX.InstrumentControl.Unit.Image.Property;
using GARTEBEX.Model;
using System.Diagnostics.CodeAnalysis;
using GARTEBEX.Core;
using GARTEBEX.Model.Geometry;
using System.Xml.Serialization;
using Brimeto.Sil.Interfaces;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Image;
using Point2 = GARTEBEX.Model.Geometry.Point2;
using Angle = GARTEBEX.Model.Raw.Angle;
using Distance = GARTEBEX.Model.Raw.Distance;
using Brimeto.Sil.SpatialImageProvider;
using CameraProperty = TorvaDor.Interfaces.Vision.Property.IImagePropertyCameraSpecs;
using CameraToTelescopeProperty = TorvaDor.Interfaces.Vision.Property.IImagePropertyExtrinsicCameraRelativeToTelescope;
using EVM = TorvaDor.Interfaces.Vision.Property;
using IntrinsicDistortionProperty = TorvaDor.Interfaces.Vision.Property.IImagePropertyIntrinsicDistortion;
using IntrinsicImageProperty = TorvaDor.Interfaces.Vision.Property.IImagePropertyIntrinsicImage;
using IntrinsicProperty = TorvaDor.Interfaces.Vision.Property.IImagePropertyIntrinsic;
using Size = GARTEBEX.Model.Geometry.Size2;
using TelescopeToInstrumentProperty = TorvaDor.Interfaces.Vision.Property.IImagePropertyExtrinsicTelescopeRelativeToInstrument;

namespace GARTEBEX.InstrumentControl.Unit
{
    [Serializable]    
    public sealed class BrimetoAdvancedImageData : BrimetoBasicImageData, IAdvancedImageData
    {
        /// <summary>
        /// The single projection model that every conversion and both field-of-view values call
        /// into; only the internal constructor sets it, so an instance made by the parameterless
        /// constructor has none.
        /// </summary>
        private ISpatialImage _spatialImage;
        /// <summary>
        /// The spatial image reports the field of view in radians, and the explicit cast turns that
        /// into an Angle on each read.
        /// </summary>
        public GARTEBEX.Model.Raw.Angle HorizontalFieldOfView => (GARTEBEX.Model.Raw.Angle)_spatialImage.HorizontalFieldOfViewInRadian();

        public GARTEBEX.Model.Raw.Angle VerticalFieldOfView => (GARTEBEX.Model.Raw.Angle)_spatialImage.VerticalFieldOfViewInRadian();

        /// <summary>
        /// Stays NaN unless the capture carries a slope distance; whatever value it holds is passed
        /// unchanged to the spatial image as the projection depth.
        /// </summary>
        public Distance FocusDistance { get; internal set; } = Distance.NaN;

        /// <summary>
        /// Taken from the capture's camera specs; none of the conversions below read it.
        /// </summary>
        public double PixelSize { get; }
        public IIntrinsic Intrinsic { get;  private set; }

        public IIntrinsicImage IntrinsicImage { get; private set; }

        public ILensDistortion LensDistortion { get; private set; }

        public ICameraToTelescope CameraToTelescope { get; private set; }

        public ITelescopeToInstrument TelescopeToInstrument { get; private set; }

		/// <summary>
		/// True only when the capture's flip type is VerticallyAndHorizontally; any other flip type
		/// is treated as unflipped, because FlipPixel always mirrors both axes together.
		/// </summary>
		public bool IsImageFlipped { get; }


        /// <summary>
        /// Sets nothing, so _spatialImage and every geometry wrapper stay null on an instance
        /// created this way.
        /// </summary>
        private BrimetoAdvancedImageData()
        {
            // CodeAnalysis informs us that the xmlserializable needs the reduced constructor, but that the reduced constructor is not used.
        }

        /// <summary>
        /// Precondition: CanCreateSpatialImage(imageCapture) returned true, because the seven
        /// GetProperty calls below are made without checks; only the EDM offset and the slope
        /// distance are looked up conditionally.
        /// </summary>
        internal BrimetoAdvancedImageData(ISsiVision vision, IImageCapture imageCapture)
            :base(vision, imageCapture)
        {
            var intrinsicProperty = imageCapture.GetProperty<IntrinsicProperty>(EVM.ImagingPropertyType.Intrinsic);
            var distortionProperty = imageCapture.GetProperty<IntrinsicDistortionProperty>(EVM.ImagingPropertyType.Distortion);
            var imageProperty = imageCapture.GetProperty<IntrinsicImageProperty>(EVM.ImagingPropertyType.IntrinsicImage);
            var cameraRelativeToTelescopeProperty = imageCapture.GetProperty<CameraToTelescopeProperty>(EVM.ImagingPropertyType.CameraRelativeToTelescope);
            var telescopeRelativeToInstrumentProperty = imageCapture.GetProperty<TelescopeToInstrumentProperty>(EVM.ImagingPropertyType.TelescopeRelativeToInstrument);
            var cameraProperty = imageCapture.GetProperty<CameraProperty>(EVM.ImagingPropertyType.CameraSpecs);
            var flipProperty = imageCapture.GetProperty<EVM.IImagePropertyFlip>(EVM.ImagingPropertyType.Flip);

            Size = new Size(imageCapture.Width, imageCapture.Height);
            PixelSize = cameraProperty.PixelSize;

            // The EDM-to-telescope offset is optional: with it, the factory receives seven
            // properties; without it, the six-argument overload is used.
            if(imageCapture.HasProperty<EVM.IImagePropertyExtrinsicEdmRelativeToTelescope>(EVM.ImagingPropertyType.EdmRelativeToTelescope))
            {
                var edmRelativeToTelescopeProperty = imageCapture.GetProperty<EVM.IImagePropertyExtrinsicEdmRelativeToTelescope>(EVM.ImagingPropertyType.EdmRelativeToTelescope);
                _spatialImage = SpatialImageFactory.CreateSpatialImage(intrinsicProperty, distortionProperty, imageProperty, cameraRelativeToTelescopeProperty, telescopeRelativeToInstrumentProperty, edmRelativeToTelescopeProperty, cameraProperty);
            }
            else
            {
                _spatialImage = SpatialImageFactory.CreateSpatialImage(intrinsicProperty, distortionProperty, imageProperty, cameraRelativeToTelescopeProperty, telescopeRelativeToInstrumentProperty, cameraProperty);
            }
			IsImageFlipped = flipProperty.FlipType == TorvaDor.Interfaces.Vision.Image.FlipType.VerticallyAndHorizontally;

			// A missing slope distance leaves FocusDistance at NaN instead of failing
			// construction.
			if (imageCapture.HasProperty<EVM.IImagePropertySlopeDistance>(EVM.ImagingPropertyType.SlopeDistance))
			{
				var slopeDistanceProperty = imageCapture.GetProperty<EVM.IImagePropertySlopeDistance>(EVM.ImagingPropertyType.SlopeDistance);
				FocusDistance = (Distance)slopeDistanceProperty.SlopeDistance;
			}

			// The wrappers are built from the same property objects the spatial image was created
			// from, so they describe the same calibration.
			Intrinsic = new BrimetoIntrinsic(intrinsicProperty);
            IntrinsicImage = new BrimetoIntrinsicImage(imageProperty);
            LensDistortion = new BrimetoLensDistortion(distortionProperty);
            CameraToTelescope = new BrimetoCameraToTelescope(cameraRelativeToTelescopeProperty);
            TelescopeToInstrument = new BrimetoTelescopeToInstrument(telescopeRelativeToInstrumentProperty);
        }

        /// <summary>
        /// Only clears references and disposes nothing itself; as with any C# finalizer, the base
        /// finalizer runs afterwards and disposes the image stream.
        /// </summary>
        ~BrimetoAdvancedImageData()
        {
            _spatialImage = null;
            Intrinsic = null;
            IntrinsicImage = null;
            LensDistortion = null;
            CameraToTelescope = null;
            TelescopeToInstrument = null;
        }

        /// <summary>
        /// Checks the same seven properties that the constructor reads unconditionally; the EDM
        /// offset and the slope distance are not required. Example: a capture lacking only Flip
        /// returns false.
        /// </summary>
        internal static bool CanCreateSpatialImage(IImageCapture imageCapture)
        {
            var hasIntrinsicProperty = imageCapture.HasProperty<IntrinsicProperty>(EVM.ImagingPropertyType.Intrinsic);
            var hasDistortionProperty = imageCapture.HasProperty<IntrinsicDistortionProperty>(EVM.ImagingPropertyType.Distortion);
            var hasImageProperty = imageCapture.HasProperty<IntrinsicImageProperty>(EVM.ImagingPropertyType.IntrinsicImage);
            var hasCameraRelativeToTelescopeProperty = imageCapture.HasProperty<CameraToTelescopeProperty>(EVM.ImagingPropertyType.CameraRelativeToTelescope);
            var hasTelescopeRelativeToInstrumentProperty = imageCapture.HasProperty<TelescopeToInstrumentProperty>(EVM.ImagingPropertyType.TelescopeRelativeToInstrument);
            var hasCameraProperty = imageCapture.HasProperty<CameraProperty>(EVM.ImagingPropertyType.CameraSpecs);
			var hasFlipProperty = imageCapture.HasProperty<EVM.IImagePropertyFlip>(EVM.ImagingPropertyType.Flip);


			return hasIntrinsicProperty && hasDistortionProperty && hasImageProperty && hasCameraRelativeToTelescopeProperty && hasTelescopeRelativeToInstrumentProperty && hasCameraProperty && hasFlipProperty;
        }

        /// <summary>
        /// The spatial image returns the beam as a normalized column/row, which flipping and
        /// scaling turn into pixels. Example: a beam at (0.5, 0.5) on a 640×480 image gives (320,
        /// 240) flipped or not, since the centre mirrors onto itself.
        /// </summary>
        public Point2 GetTelescopeBeamPosition()
        {
            double col, row;
            _spatialImage.GetTelescopeBeam(out col, out row, FocusDistance.Comp);
            if (IsImageFlipped){
				FlipPixel(ref col, ref row);
			}
            return new Point2(Size.Width * col, Size.Height * row);
        }

        public Point2 AngleToPixel(Angles angles) => AngleToPixel(angles.HorizontalAngle, angles.VerticalAngle);

        public Point2 AngleToPixel(GARTEBEX.Model.Raw.Angle horizontalAngle, GARTEBEX.Model.Raw.Angle verticalAngle)
        {
            // The horizontal angle goes through Hemisphere() before projection, and
            // NormalizedPixelToAngle applies the same call to its first output angle.
            horizontalAngle = horizontalAngle.Hemisphere();
            // The angles are first turned into a 3D point at FocusDistance, then projected like
            // any other point.
            SurveyAngles.AnglesToPoint(horizontalAngle.Comp, verticalAngle.Comp, FocusDistance.Comp, out var x, out var y, out var z);
			double col, row;
			_spatialImage.PointToPixel(x, y, z, out col, out row);
			if (IsImageFlipped)
			{
				FlipPixel(ref col, ref row);
			}
            return new Point2(Size.Width * col, Size.Height * row);

        }

        /// <summary>
        /// Both points must have 3D coordinates; the station is subtracted so the projection works
        /// on the vector from station to target. Example: world (110, 205, 12) and station (100,
        /// 200, 10) project the offset (10, 5, 2).
        /// </summary>
        public Point2 PointToPixel(Point3 worldPoint, Point3 stationPosition)
        {
            if (!worldPoint.Has3D || !stationPosition.Has3D)
            {
                return Point2.Empty;
            }
            return PointToPixel(worldPoint - stationPosition);
        }

        /// <summary>
        /// Unlike the angle and pixel-to-point paths, this does not use FocusDistance; the point's
        /// own X, Y and Z fix the direction.
        /// </summary>
        public Point2 PointToPixel(Point3 relativePoint)
        {
            if (!relativePoint.Has3D)
            {
                return Point2.Empty;
            }
            double col, row;
            _spatialImage.PointToPixel(relativePoint.X.Comp, relativePoint.Y.Comp, relativePoint.Z.Comp, out col, out row);
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
            return new Point2(Size.Width * col, Size.Height * row);
        }

        /// <summary>
        /// Pixel coordinates are divided by Size and then handled as normalized input, so a pixel
        /// outside the image returns Point3.Empty. Example: x 700 on a 640-wide image gives 1.09
        /// and fails validation, while x 640 gives exactly 1 and is accepted.
        /// </summary>
        public Point3 PixelToPoint(Point2 point)
        {
            if (!point.Has2D)
            {
                return Point3.Empty;
            }
            var normalizedPoint = NormalizePixel(point);
            return NormalizedPixelToPoint(normalizedPoint);
        }

        public Point3 NormalizedPixelToPoint(Point2 normalizedPoint)
        {
            if (!ValidateNormalizedPixel(normalizedPoint))
            {
                return Point3.Empty;
            }
            double col = normalizedPoint.X.Comp;
            double row = normalizedPoint.Y.Comp;
            // The spatial image works in unflipped coordinates, so the input of a flipped image is
            // mirrored before the call, the reverse of the mirroring done on output.
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
            _spatialImage.PixelToPoint(col, row, FocusDistance.Comp, out var x, out var y, out var z);
            return new Point3(x, y, z);
        }


        public Angles PixelToAngle(Point2 point)
        {
            if (!point.Has2D)
            {
                // Returns null, not an empty value, for a point without both coordinates or
                // outside the image, so callers must check for null.
                return null;
            }
            var normalizedPoint = NormalizePixel(point);
            return NormalizedPixelToAngle(normalizedPoint);
        }

        public Angles NormalizedPixelToAngle(Point2 normalizedPoint)
        {
            if (!ValidateNormalizedPixel(normalizedPoint))
            {
                return null;
            }
            double col = normalizedPoint.X.Comp;
            double row = normalizedPoint.Y.Comp;
            if (IsImageFlipped)
            {
                FlipPixel(ref col, ref row);
            }
			double angle1, angle2;
			_spatialImage.PixelToAngles(col, row, FocusDistance.Comp, out angle1, out angle2);
			// Only the first angle is passed through Hemisphere(); the second is returned
			// unchanged.
			angle1 = angle1.Hemisphere();
            return new Angles((GARTEBEX.Model.Raw.Angle)angle1, (GARTEBEX.Model.Raw.Angle)angle2);
        }

        private Point2 NormalizePixel(Point2 point)
        {
            var aX = point.X.Comp / Size.Width.Comp;
            var aY = point.Y.Comp / Size.Height.Comp;
            return new Point2(aX, aY);
        }

        /// <summary>
        /// Bounds are inclusive, so 0 and 1, the image edges, are valid on either axis.
        /// </summary>
        private static bool ValidateNormalizedPixel(Point2 point)
        {
            return point.Has2D && point.X.Comp >= 0 && point.X.Comp <= 1 && point.Y.Comp >= 0 && point.Y.Comp <= 1;
        }

		/// <summary>
		/// Mirrors both normalized axes about 0.5, and applying it twice restores the input.
		/// Example: (0.25, 0.1) becomes (0.75, 0.9).
		/// </summary>
		private static void FlipPixel(ref double col, ref double row)
		{
			row = 1 - row;
			col = 1 - col;
		}
	}
}
