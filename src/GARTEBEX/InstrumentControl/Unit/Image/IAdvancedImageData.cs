/*
 * Extends basic image data with camera properties: focus distance, fields of view, pixel size,
 * intrinsics, lens distortion, and the camera-to-telescope and telescope-to-instrument placements.
 * Its methods convert angles or points, given either as relative points or as world points plus a
 * station position, to pixel positions. Other methods convert pixels, raw or normalized, back to
 * angles or points.
 */
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.InstrumentControl.Unit.Image.Property;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.InstrumentControl.Unit.Image
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public interface IAdvancedImageData : IBasicImageData
    {
        Distance FocusDistance { get; }
        Angle HorizontalFieldOfView { get; }
        Angle VerticalFieldOfView { get; }
        double PixelSize { get; }

        IIntrinsic Intrinsic { get; }
        IIntrinsicImage IntrinsicImage { get; }
        ILensDistortion LensDistortion { get; }
        ICameraToTelescope CameraToTelescope { get; }
        ITelescopeToInstrument TelescopeToInstrument { get; }

        bool IsImageFlipped { get; /* flipped Horizontally */ }

        Point2 GetTelescopeBeamPosition();
        Point2 AngleToPixel(Angles angles);
        Point2 AngleToPixel(Angle horizontalAngle, Angle verticalAngle);
        Point2 PointToPixel(Point3 relativePoint);
        Point2 PointToPixel(Point3 worldPoint, Point3 stationPosition);
        Point3 PixelToPoint(Point2 point);
        Point3 NormalizedPixelToPoint(Point2 normalizedPoint);
        Angles PixelToAngle(Point2 point);
        Angles NormalizedPixelToAngle(Point2 normalizedPoint);
    }
}
