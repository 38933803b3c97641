/*
 * Adapts imaging properties whose values live in separate contract-side objects rather than on the
 * proxy itself. Each class asks its typed proxy for the contract property once, in the
 * constructor, wraps it in the matching contract property class and keeps that wrapper in a
 * readonly field. Every getter then forwards to the wrapper. Classes that override UpdateFromProxy
 * run the empty base hook first and then the wrapper's own UpdateFromProxy. The two extrinsic
 * classes do not override it, so for them the call only runs the base hook.
 */
using Brimeto.ContractsProxy.Bridge.Features.Vision.Property;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
// ReSharper disable CheckNamespace

namespace CaptureParameters
{
    internal class CameraSpecsProperty : ImagingPropertyBase, IImagePropertyCameraSpecs
    {
        private readonly CameraProperty _contractProperty;
        public CameraSpecsProperty( IImagePropertyCameraSpecsProxy proxy )
            :base(proxy)
        {
            // The contract property is fetched once, through the static getContractProperty helper
            // on the typed proxy. Later reads go through this wrapper rather than through the base
            // ProxyObject.
            _contractProperty = new CameraProperty(  IImagePropertyCameraSpecsProxy.getContractProperty( proxy ) );
        }

        public double PixelSize
        {
            get
            {
                return _contractProperty.PixelSize;
            }
        }

        /// <summary>
        /// The base hook is empty, so the actual refresh is the wrapper's UpdateFromProxy. Call
        /// this before reading PixelSize whenever the wrapper's pulled values must be current.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _contractProperty.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Carries camera position and rotation on three axes plus horizontal and vertical tracker
    /// offsets. It has no UpdateFromProxy override, so values are whatever the wrapper returns when
    /// read.
    /// </summary>
    internal class CameraRelativeToTelescopeProperty : ImagingPropertyBase, IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        private readonly ExtrinsicCameraRelativeToTelescopeProperty _contractProperty;
        public CameraRelativeToTelescopeProperty( IImagePropertyExtrinsicCameraRelativeToTelescopeProxy proxy )
            :base( proxy)
        {
            // Built once; the same wrapper serves all eight getters for the life of this object.
            _contractProperty = new ExtrinsicCameraRelativeToTelescopeProperty( IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getContractProperty( proxy ) );
        }

        public double CameraPositionX
        {
            get
            {
                 return _contractProperty.CameraPositionX; 
            }
        }

        public double CameraPositionY
        {
            get
            {
                 return _contractProperty.CameraPositionY; 
            }
        }

        public double CameraPositionZ
        {
            get
            {
                 return _contractProperty.CameraPositionZ; 
            }
        }

        public double CameraRotationX
        {
            get
            {
                 return _contractProperty.CameraRotationX; 
            }
        }

        public double CameraRotationY
        {
            get
            {
                 return _contractProperty.CameraRotationY; 
            }
        }

        public double CameraRotationZ
        {
            get
            {
                 return _contractProperty.CameraRotationZ; 
            }
        }
        /// <summary>
        /// The tracker offsets pass through unchanged, like the six pose values above; no unit
        /// conversion happens in this class.
        /// </summary>
        public double HorizontalTrackerOffset
        {
            get
            {
                return _contractProperty.HorizontalTrackerOffset;
            }
        }

        public double VerticalTrackerOffset
        {
            get
            {
                return _contractProperty.VerticalTrackerOffset;
            }
        }
    }

    /// <summary>
    /// Seven getters over one wrapper: three positions, three rotations and a trunnion value. Like
    /// the camera-to-telescope class, it does not override UpdateFromProxy.
    /// </summary>
    internal class TelescopeRelativeToInstrumentProperty : ImagingPropertyBase, IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        private readonly ExtrinsicTelescopeRelativeToInstrumentProperty _contractProperty;
        public TelescopeRelativeToInstrumentProperty(
            IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy proxy )
            :base(proxy)
        {
            _contractProperty = new ExtrinsicTelescopeRelativeToInstrumentProperty( IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getContractProperty( proxy ) );
        }

        public double PositionX
        {
            get
            {
                return _contractProperty.PositionX;
            }
        }

        public double PositionY
        {
            get
            {
                return _contractProperty.PositionY;
            }
        }

        public double PositionZ
        {
            get
            {
                return _contractProperty.PositionZ;
            }
        }

        public double RotationX
        {
            get
            {
                return _contractProperty.RotationX;
            }
        }

        public double RotationY
        {
            get
            {
                return _contractProperty.RotationY;
            }
        }

        public double RotationZ
        {
            get
            {
                return _contractProperty.RotationZ;
            }
        }
        /// <summary>
        /// Trunnion is forwarded as it is; it is the only value here beyond the six pose
        /// components.
        /// </summary>
        public double Trunnion
        {
            get
            {
                return _contractProperty.Trunnion;
            }
        }
    }

    /// <summary>
    /// Mixes integer image dimensions with double principal-distance and principal-point values,
    /// all forwarded from the intrinsic contract wrapper.
    /// </summary>
    internal class IntrinsicCameraProperty : ImagingPropertyBase, IImagePropertyIntrinsic
    {
        private readonly IntrinsicProperty _contractProperty;
        public IntrinsicCameraProperty( IImagePropertyIntrinsicProxy proxy )
            :base( proxy)
        {
            _contractProperty = new IntrinsicProperty( IImagePropertyIntrinsicProxy.getContractProperty( proxy ) );
        }

        public int WidthInPixel
        {
            get
            {
                return _contractProperty.WidthInPixel;
            }
        }

        public int HeightInPixel
        { get
            {
                return _contractProperty.HeightInPixel;
            }
        }

        public double PrincipalDistanceInPixel
        {
            get
            {
                return _contractProperty.PrincipalDistanceInPixel;
            }
        }

        public double PrincipalPointColumnInPixel
        {
            get
            {
                return _contractProperty.PrincipalPointColumnInPixel;
            }
        }

        public double PrincipalPointRowInPixel
        {
            get
            {
                return _contractProperty.PrincipalPointRowInPixel;
            }
        }

        /// <summary>
        /// Refreshes the intrinsic wrapper after the empty base hook, so the five getters read its
        /// updated values.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _contractProperty.UpdateFromProxy();
        }
    }

    internal class DistortionProperty : ImagingPropertyBase, IImagePropertyIntrinsicDistortion
    {
        private readonly IntrinsicDistortionProperty _contractProperty;
        public DistortionProperty( IImagePropertyIntrinsicDistortionProxy proxy )
            :base( proxy)
        {
            _contractProperty = new IntrinsicDistortionProperty( IImagePropertyIntrinsicDistortionProxy.getContractProperty( proxy ) );
        }

        /// <summary>
        /// The lens type is returned directly as the contract enum with no mapping table, unlike
        /// WhiteBalanceProperty and ImageFlipProperty.
        /// </summary>
        public Brimeto.Contracts.SpatialImaging.LensType Lens
        {
            get
            {
                return _contractProperty.Lens;
            }
        }

        public double AngularMagnification
        {
            get
            {
                return _contractProperty.AngularMagnification;
            }
        }

        /// <summary>
        /// Symmetric2 through Symmetric8 and the two asymmetric terms come back as the wrapper
        /// holds them; this class does no distortion computation.
        /// </summary>
        public double Symmetric2
        {
            get
            {
                return _contractProperty.Symmetric2;
            }
        }

        public double Symmetric4
        {
            get
            {
                return _contractProperty.Symmetric4;
            }
        }

        public double Symmetric6
        {
            get
            {
                return _contractProperty.Symmetric6;
            }
        }

        public double Symmetric8
        {
            get
            {
                return _contractProperty.Symmetric8;
            }
        }

        public double AsymmetricRow
        {
            get
            {
                return _contractProperty.AsymmetricRow;
            }
        }

        public double AsymmetricCol
        {
            get
            {
                return _contractProperty.AsymmetricCol;
            }
        }

        /// <summary>
        /// Same refresh order as the other wrapped properties: base hook first, then the distortion
        /// wrapper.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _contractProperty.UpdateFromProxy();
        }
    }

    /// <summary>
    /// Describes an image size and a source rectangle given by column, row, width and height, all
    /// integers forwarded from the image contract wrapper.
    /// </summary>
    internal class IntrinsicImageProperty: ImagingPropertyBase, IImagePropertyIntrinsicImage
    {
        private readonly ImageProperty _contractProperty;
        public IntrinsicImageProperty( IImagePropertyIntrinsicImageProxy proxy )
            :base( proxy)
        {
            _contractProperty = new ImageProperty( IImagePropertyIntrinsicImageProxy.getContractProperty( proxy ) );
        }

        public int ImageWidth
        {
            get
            {
                return _contractProperty.ImageWidth;
            }
        }

        public int ImageHeight
        {
            get
            {
                return _contractProperty.ImageHeight;
            }
        }

        /// <summary>
        /// The four Source values are read separately; nothing here checks that the source
        /// rectangle fits inside ImageWidth by ImageHeight.
        /// </summary>
        public int SourceColumnInPixel
        {
            get
            {
                return _contractProperty.SourceColumnInPixel;
            }
        }

        public int SourceRowInPixel
        {
            get
            {
                return _contractProperty.SourceRowInPixel;
            }
        }

        public int SourceWidthInPixel
        {
            get
            {
                return _contractProperty.SourceWidthInPixel;
            }
        }

        public int SourceHeightInPixel
        {
            get
            {
                return _contractProperty.SourceHeightInPixel;
            }
        }

        /// <summary>
        /// Refresh the image wrapper before reading the six dimensions if they must match the
        /// proxy's current state.
        /// </summary>
        public override void UpdateFromProxy()
        {
            base.UpdateFromProxy();
            _contractProperty.UpdateFromProxy();
        }
    }
}
