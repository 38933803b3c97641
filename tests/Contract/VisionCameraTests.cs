using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.DriverCommon.Interfaces.Vision;
using TorvaDor.DriverCommon.Interfaces.Vision.Camera;
using TorvaDor.DriverCommon.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Property;
using Xunit;

namespace Tests.Contract
{
    public class VisionCameraTests
    {
        private class Feature : ICameraFeature
        {
            private readonly CaptureParameterType[] _types;

            public Feature(params CaptureParameterType[] types)
            {
                _types = types;
            }

            public CameraFeatureType FeatureType => CameraFeatureType.Image;
            public bool IsSupported(CaptureParameterType captureParameterType) => _types.Contains(captureParameterType);
            public ICaptureParameter CreateCaptureParameter(CaptureParameterType type) => new CaptureParameterVideoQuality(_types.Length);
            public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes() => _types;
        }

        private class Camera : CameraBase
        {
            private readonly ICameraFeature[] _features;

            public Camera(params ICameraFeature[] features) : base(CameraInformation.Tele)
            {
                _features = features;
            }

            public override IEnumerable<IImagingProperty> Properties => new IImagingProperty[0];
            protected override IEnumerable<ICameraFeature> Features => _features;
        }

        [Fact]
        public void CameraAsksTheFirstFeatureSupportingATypeAndListsEachTypeOnce()
        {
            var camera = new Camera(new Feature(CaptureParameterType.Brightness, CaptureParameterType.Sharpness),
                                    new Feature(CaptureParameterType.Sharpness, CaptureParameterType.VideoQuality, CaptureParameterType.Frame));

            Assert.Equal(new List<CaptureParameterType> { CaptureParameterType.Brightness, CaptureParameterType.Sharpness, CaptureParameterType.VideoQuality, CaptureParameterType.Frame },
                         camera.ListSupportedCaptureParameterTypes().ToList());
            Assert.Equal(2.0, ((ICaptureParameterVideoQuality)camera.CreateCaptureParameter(CaptureParameterType.Sharpness)).Quality);
            Assert.Equal(3.0, ((ICaptureParameterVideoQuality)camera.CreateCaptureParameter(CaptureParameterType.Frame)).Quality);
            Assert.Throws<NotSupportedModeException>(() => camera.CreateCaptureParameter(CaptureParameterType.WhiteBalance));
        }

        [Fact]
        public void ZoomStepsCountFromOne()
        {
            var zoom = new CaptureParameterOpticalZoom(new[] { 1.0, 2.5, 5.0 }, 1);

            Assert.Equal(3, zoom.NumberOfSteps);
            Assert.Equal(1.0, zoom.GetMagnification(1));
            Assert.Equal(5.0, zoom.GetMagnification(3));
        }

        [Fact]
        public void PanoramaProgressIsAWholePercentAndZeroWithoutImages()
        {
            Assert.Equal(37, new PanoramaEstimate(3, 8, null).Progress);
            Assert.Equal(0, new PanoramaEstimate(0, 0, null).Progress);
        }
    }
}
