using Brimeto.ContractsProxy.Bridge.Features.Vision.Property;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
// ReSharper disable CheckNamespace

namespace CaptureParameters
{
    /// <summary>
    /// Wraps a camera contract property taken from the proxy at construction; values come from that
    /// nested object, not from the proxy directly.
    /// </summary>
    internal class CameraSpecsProperty : ImagingPropertyBase, IImagePropertyCameraSpecs
    {
        private readonly CameraProperty _path;
        public CameraSpecsProperty( IImagePropertyCameraSpecsProxy proxy )
            :base(proxy)
        {
            // The nested contract property is fixed for the life of this wrapper, so a proxy whose
            // contract object changes later is not followed.
            _path = new CameraProperty(  IImagePropertyCameraSpecsProxy.getContractProperty( proxy ) );
        }

        public double PixelSize
        {
            get
            {
                return _path.PixelSize;
            }
        }

        /// <summary>
        /// The base refresh runs first, then the nested camera property, so PixelSize reflects the
        /// latest proxy data only after this call.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _path.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Exposes the camera pose relative to the telescope, all read from the nested extrinsic
    /// contract property.
    /// </summary>
    internal class CameraRelativeToTelescopeProperty : ImagingPropertyBase, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        private readonly ExtrinsicCameraRelativeToTelescopeProperty _path;
        public CameraRelativeToTelescopeProperty( IImagePropertyExtrinsicCameraRelativeToTelescopeProxy proxy )
            :base( proxy)
        {
            // Unlike the other nested wrappers this class does not override UpdateFromProxy, so
            // the nested property is never refreshed through it.
            _path = new ExtrinsicCameraRelativeToTelescopeProperty( IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getContractProperty( proxy ) );
        }

        public double CameraPositionX
        {
            get
            {
                 return _path.CameraPositionX; 
            }
        }

        public double CameraPositionY
        {
            get
            {
                 return _path.CameraPositionY; 
            }
        }

        public double CameraPositionZ
        {
            get
            {
                 return _path.CameraPositionZ; 
            }
        }

        public double CameraRotationX
        {
            get
            {
                 return _path.CameraRotationX; 
            }
        }

        public double CameraRotationY
        {
            get
            {
                 return _path.CameraRotationY; 
            }
        }

        public double CameraRotationZ
        {
            get
            {
                 return _path.CameraRotationZ; 
            }
        }
        /// <summary>
        /// Tracker offsets come from the same nested object as the pose values.
        /// </summary>
        public double HorizontalTrackerOffset
        {
            get
            {
                return _path.HorizontalTrackerOffset;
            }
        }

        public double VerticalTrackerOffset
        {
            get
            {
                return _path.VerticalTrackerOffset;
            }
        }
    }

    /// <summary>
    /// Exposes the telescope pose relative to the instrument plus the trunnion value, all delegated
    /// to the nested property.
    /// </summary>
    internal class TelescopeRelativeToInstrumentProperty : ImagingPropertyBase, IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        private readonly ExtrinsicTelescopeRelativeToInstrumentProperty _path;
        public TelescopeRelativeToInstrumentProperty(
            IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy proxy )
            :base(proxy)
        {
            // As with the camera pose wrapper, no UpdateFromProxy override forwards a refresh to
            // this nested property.
            _path = new ExtrinsicTelescopeRelativeToInstrumentProperty( IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getContractProperty( proxy ) );
        }

        public double PositionX
        {
            get
            {
                return _path.PositionX;
            }
        }

        public double PositionY
        {
            get
            {
                return _path.PositionY;
            }
        }

        public double PositionZ
        {
            get
            {
                return _path.PositionZ;
            }
        }

        public double RotationX
        {
            get
            {
                return _path.RotationX;
            }
        }

        public double RotationY
        {
            get
            {
                return _path.RotationY;
            }
        }

        public double RotationZ
        {
            get
            {
                return _path.RotationZ;
            }
        }
        public double Trunnion
        {
            get
            {
                return _path.Trunnion;
            }
        }
    }

    /// <summary>
    /// Exposes the intrinsic camera model in pixels: sensor size, principal distance and principal
    /// point.
    /// </summary>
    internal class IntrinsicCameraProperty : ImagingPropertyBase, IImagePropertyIntrinsic
    {
        private readonly IntrinsicProperty _path;
        public IntrinsicCameraProperty( IImagePropertyIntrinsicProxy proxy )
            :base( proxy)
        {
            _path = new IntrinsicProperty( IImagePropertyIntrinsicProxy.getContractProperty( proxy ) );
        }

        public int WidthInPixel
        {
            get
            {
                return _path.WidthInPixel;
            }
        }

        public int HeightInPixel
        { get
            {
                return _path.HeightInPixel;
            }
        }

        public double PrincipalDistanceInPixel
        {
            get
            {
                return _path.PrincipalDistanceInPixel;
            }
        }

        public double PrincipalPointColumnInPixel
        {
            get
            {
                return _path.PrincipalPointColumnInPixel;
            }
        }

        public double PrincipalPointRowInPixel
        {
            get
            {
                return _path.PrincipalPointRowInPixel;
            }
        }

        /// <summary>
        /// The nested intrinsic property must be refreshed here, or its pixel values stay as they
        /// were when this wrapper was built.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _path.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Exposes lens type and distortion coefficients, delegated to the nested distortion contract
    /// property.
    /// </summary>
    internal class DistortionProperty : ImagingPropertyBase, IImagePropertyIntrinsicDistortion
    {
        private readonly IntrinsicDistortionProperty _path;
        public DistortionProperty( IImagePropertyIntrinsicDistortionProxy proxy )
            :base( proxy)
        {
            _path = new IntrinsicDistortionProperty( IImagePropertyIntrinsicDistortionProxy.getContractProperty( proxy ) );
        }

        public Brimeto.Contracts.SpatialImaging.LensType Lens
        {
            get
            {
                return _path.Lens;
            }
        }

        public double AngularMagnification
        {
            get
            {
                return _path.AngularMagnification;
            }
        }

        public double Symmetric2
        {
            get
            {
                return _path.Symmetric2;
            }
        }

        public double Symmetric4
        {
            get
            {
                return _path.Symmetric4;
            }
        }

        public double Symmetric6
        {
            get
            {
                return _path.Symmetric6;
            }
        }

        public double Symmetric8
        {
            get
            {
                return _path.Symmetric8;
            }
        }

        public double AsymmetricRow
        {
            get
            {
                return _path.AsymmetricRow;
            }
        }

        public double AsymmetricCol
        {
            get
            {
                return _path.AsymmetricCol;
            }
        }

        /// <summary>
        /// Refreshes the base, then the nested distortion property, so the coefficients are current
        /// for the next reads.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _path.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Describes the delivered image size and the source rectangle it was cut from, in pixels.
    /// </summary>
    internal class IntrinsicImageProperty: ImagingPropertyBase, IImagePropertyIntrinsicImage
    {
        private readonly ImageProperty _path;
        public IntrinsicImageProperty( IImagePropertyIntrinsicImageProxy proxy )
            :base( proxy)
        {
            _path = new ImageProperty( IImagePropertyIntrinsicImageProxy.getContractProperty( proxy ) );
        }

        public int ImageWidth
        {
            get
            {
                return _path.ImageWidth;
            }
        }

        public int ImageHeight
        {
            get
            {
                return _path.ImageHeight;
            }
        }

        /// <summary>
        /// Source column and row are the origin of the cropped region inside the full sensor image.
        /// </summary>
        public int SourceColumnInPixel
        {
            get
            {
                return _path.SourceColumnInPixel;
            }
        }

        public int SourceRowInPixel
        {
            get
            {
                return _path.SourceRowInPixel;
            }
        }

        public int SourceWidthInPixel
        {
            get
            {
                return _path.SourceWidthInPixel;
            }
        }

        public int SourceHeightInPixel
        {
            get
            {
                return _path.SourceHeightInPixel;
            }
        }

        /// <summary>
        /// Without this forward the crop and size values would keep the state captured at
        /// construction.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _path.UpdateFromProxy();
        }
    }
}
