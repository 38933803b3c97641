/*
 * Wraps an image stream and its format as a capture and turns a DocumentRecord into the imaging
 * properties stored on the base class. The constructor adds white balance, slope distance if the
 * record allows it, and flip. It then adds the properties built from the record's profile,
 * replacing any of the same type, followed by the camera, telescope and EDM extrinsics, the
 * intrinsic image window and any zoom steps above zero. The stream and format are kept as given
 * and returned through the two overrides.
 */
namespace Messages
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Brimeto.Contracts.SpatialImaging;
    using TorvaDor;
    using TorvaDor.DriverCommon.Interfaces.Vision.Image;
    using TorvaDor.DriverCommon.Interfaces.Vision.Property;
    using TorvaDor.Interfaces.Vision.Image;
    using TorvaDor.Interfaces.Vision.Property;

    internal class ImageCapture : ImageCaptureBase
    {
        private readonly ImageFormatType format;
        private readonly Stream stream;

        /// <summary>
        /// The base receives ImageWidth and ImageHeight cast to int, along with the caller's
        /// properties. The stream is only stored here, not read.
        /// </summary>
        public ImageCapture(ImageFormatType format, Stream stream, WhiteBalanceType whitebalance, DocumentRecord ltp, IEnumerable<IImagingProperty> prop, int DigitalZoom, int OpticalZoom) : base((int) ltp.ImageWidth, (int) ltp.ImageHeight, prop)
        {
            this.format = format;
            base.AddProperty(new ImagePropertyWhiteBalance(whitebalance));
            // Slope distance is attached only when Distance.Status is zero; the raw value is divided
            // by 100000, so 1234567 becomes 12.34567.
            if (ltp.Distance.Status == 0)
            {
                base.AddProperty(new ImagePropertySlopeDistance((int)ltp.Distance.Payload / 100000.0));
            }
            base.AddProperty(new ImagePropertyFlip(ToFlipType(ltp.Status)));
            // Enumerating the profile properties runs ToImagingProperties lazily, so an unknown
            // lens state throws from this loop and aborts construction. A property of the same
            // type, including one passed in prop, is removed first so each of these types appears
            // once; the other additions in this constructor do no such check.
            foreach (IImagingProperty property in ToImagingProperties(ltp.ListBlock.First))
            {
                if (base.HasProperty(property.ImagingPropertyType))
                {
                    base.RemoveProperty(base.GetProperty(property.ImagingPropertyType));
                }
                base.AddProperty(property);
            }
            // The Start block of the second list entry supplies placement X, Y, Z and then
            // dimensions X, Y, Z, followed by two constant zeros. The End block below feeds the
            // telescope-relative-to-instrument property the same way with one trailing zero, and
            // Tags.Inner feeds the EDM extrinsic with none.
            base.AddProperty(new ImagePropertyExtrinsicCameraRelativeToTelescope((double)ltp.ListBlock.Second.Start.Placement.X, (double)ltp.ListBlock.Second.Start.Placement.Y, (double)ltp.ListBlock.Second.Start.Placement.Z, (double)ltp.ListBlock.Second.Start.Dimensions.X, (double)ltp.ListBlock.Second.Start.Dimensions.Y, (double)ltp.ListBlock.Second.Start.Dimensions.Z, 0.0, 0.0));
            base.AddProperty(new ImagePropertyExtrinsicTelescopeRelativeToInstrument((double)ltp.ListBlock.Second.End.Placement.X, (double)ltp.ListBlock.Second.End.Placement.Y, (double)ltp.ListBlock.Second.End.Placement.Z, (double)ltp.ListBlock.Second.End.Dimensions.X, (double)ltp.ListBlock.Second.End.Dimensions.Y, (double)ltp.ListBlock.Second.End.Dimensions.Z, 0.0));
            base.AddProperty(new ImagePropertyExtrinsicEdmRelativeToTelescope((double)ltp.Tags.Inner.Placement.X, (double)ltp.Tags.Inner.Placement.Y, (double)ltp.Tags.Inner.Placement.Z, (double)ltp.Tags.Inner.Dimensions.X, (double)ltp.Tags.Inner.Dimensions.Y, (double)ltp.Tags.Inner.Dimensions.Z));
            // Short casts keep the sign of SourceColumn and SourceRow, while ushort casts read the
            // other four fields as unsigned 16-bit values before widening to int.
            base.AddProperty(new ImagePropertyIntrinsicImage((short)ltp.SourceColumn, (short)ltp.SourceRow, (ushort)ltp.SourceWidth, (ushort)ltp.SourceHeight, (ushort)ltp.ImageWidth, (ushort)ltp.ImageHeight));
            // Zoom steps are attached only when positive, so zero or a negative step leaves the
            // property out entirely.
            if (OpticalZoom > 0)
            {
                base.AddProperty(new ImagePropertyOpticalZoomStep(OpticalZoom));
            }
            if (DigitalZoom > 0)
            {
                base.AddProperty(new ImagePropertyDigitalZoomStep(DigitalZoom));
            }
            this.stream = stream;
        }

        /// <summary>
        /// Yields four properties in a fixed order: intrinsic, distortion, camera specs, camera id.
        /// Because this is an iterator, the profile is read only as the result is enumerated.
        /// </summary>
        public static IEnumerable<IImagingProperty> ToImagingProperties(Profile profile)
        {
            // Pixel dimensions become int, and the principal distance and principal point become
            // double.
            yield return new ImagePropertyIntrinsic((int)profile.WidthInPixels, (int)profile.HeightInPixels, (double) profile.PrincipalDistance, (double) profile.PrincipalPointColumn, (double) profile.PrincipalPointRow);
            yield return new ImagePropertyIntrinsicDistortion(ToLensType(profile.Lens), (double) profile.AngularMagnification, (double) profile.Distortion.First, (double) profile.Distortion.Second, (double) profile.Distortion.Third, (double) profile.Distortion.Fourth, (double) profile.Distortion.Fifth, (double) profile.Distortion.Sixth);
            yield return new ImagePropertyCameraSpecs((double) profile.PixelSize);
            // The byte cast keeps only the low eight bits of CameraId as the camera id.
            yield return new CameraImagePropertyCameraId((byte)profile.CameraId);
        }

        /// <summary>
        /// Disabled maps to Narrow and Enabled maps to Wide. Any other value throws an
        /// ArgumentException whose message is "lensType".
        /// </summary>
        private static LensType ToLensType(EnabledState state)
        {
            if (state != EnabledState.Disabled)
            {
                if (state != EnabledState.Enabled)
                {
                    throw new ArgumentException("lensType");
                }
                return LensType.Wide;
            }
            return LensType.Narrow;
        }

        /// <summary>
        /// Hidden maps to None and Visible maps to Rotate180. Any other value throws an
        /// ArgumentException whose message is "imageOrientation", which propagates out of the
        /// ImageCapture constructor.
        /// </summary>
        private static FlipType ToFlipType(VisibilityState state)
        {
            if (state != VisibilityState.Hidden)
            {
                if (state != VisibilityState.Visible)
                {
                    throw new ArgumentException("imageOrientation");
                }
                return FlipType.Rotate180;
            }
            return FlipType.None;
        }

        public override Stream Stream =>
            this.stream;

        public override ImageFormatType Format =>
            this.format;
    }
}
