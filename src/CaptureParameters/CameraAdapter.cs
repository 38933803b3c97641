/*
 * Wraps a camera proxy object in the ICamera interface by converting enum keys, properties,
 * features and capture parameters between the interface types and their proxy counterparts. Three
 * nested mapping tables translate capture parameter, imaging property and camera feature types
 * into proxy enum values before each proxy call. Feature wrappers are built on first request and
 * cached per adapter, and the parent sensor's connection state is checked before any feature call.
 * Capture parameter queries and creation go through the features, while the static helpers convert
 * whole parameter collections in either direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.Connection;
using TorvaDor.DriverProxy.Vision.Bridge.Features.Vision;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Property;

namespace CaptureParameters
{
/// <summary>
/// Generated dotnet wrapper of camera interface
/// </summary>
internal class CameraAdapter: TorvaDor.Interfaces.Vision.Camera.ICamera, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.Vision.Wrapper.ICameraProxy>
{

    /// <summary>
    /// Parent sensor whose ConnectionState gates HasFeature and GetFeature; it is also handed to
    /// the Basic, Video, Panoramic and Focus feature wrappers.
    /// </summary>
    private readonly TorvaDor.DriverProxy.Common.Bridge.ProxySensor m_parent;

    /// <summary>
    /// Create a proxy collection object from camera bridge collection object.
    /// </summary>
    /// <param name="parameters">Camera bridge collection object, will not be changed by this method.</param>
    /// <returns>Proxy collection object.</returns>
    public static ICaptureParameterVector ToProxyVector(IEnumerable<ICaptureParameter> parameters)
    {
        // The vector is filled eagerly, so a null argument fails right away. A non-holder element
        // throws part-way through, and the partly filled vector is never returned.
        if(parameters == null)
            throw new ArgumentNullException("parameters");

        ICaptureParameterVector parametersProxy = new ICaptureParameterVector();
        foreach(ICaptureParameter parameter in parameters)
        {
            // Only parameters that carry their own proxy can be converted; the proxy itself is
            // added, not a copy built from its values.
            if (parameter is TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<ICaptureParameterProxy> proxyHolder) {
                parametersProxy.Add(proxyHolder.ProxyObject);
            } else {
                throw new TorvaDor.SsiException("Unknown ICaptureParameter subclass", -1);
            }
        }
        return parametersProxy;
    }

    /// <summary>
    /// Create a camera bridge collection object from proxy collection object.
    /// Parameters of unknown type are skipped.
    /// </summary>
    /// <param name="parametersProxy">Proxy collection object, will not be changed by this method.</param>
    /// <returns>Camera bridge collection object.</returns>
    public static IEnumerable<ICaptureParameter> FromProxyVector(ICaptureParameterVector parametersProxy)
    {
        // Because this method is an iterator, this check and the whole conversion run only when
        // the result is first enumerated, not when the method is called.
        if(parametersProxy == null)
            throw new ArgumentNullException("parameters");

        foreach (ICaptureParameterProxy parameterProxy in parametersProxy)
        {
            // Each proxy is wrapped by the class matching its reported type, and a proxy whose
            // type has no case yields nothing. For example, a vector of Brightness, an unlisted
            // type and Frame yields two wrappers.
            switch (parameterProxy.getType())
            {
                case CaptureParameterTypeProxy.CPT_WhiteBalance:
                    yield return new WhiteBalanceCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_Brightness:
                    yield return new BrightnessCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_Sharpness:
                    yield return new SharpnessCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_VideoDigitalZoom:
                    yield return new DigitalZoomCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_OpticalZoom:
                    yield return new OpticalZoomParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_ImageFormat:
                    yield return new ImageFormatCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_Frame:
                    yield return new FrameCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_ImageResolution:
                    yield return new ImageResolutionParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_VideoResolution:
                    yield return new VideoResolutionParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_FrameRateMaximum:
                    yield return new FrameRateCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_VideoQuality:
                    yield return new VideoQualityCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_PanoramaOverlap:
                    yield return new PanoramaOverlapParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_DynamicRange:
                    yield return new DynamicRangeParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_BrightnessReferenceWindow:
                    yield return new BrightnessReferenceWindowParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_PanoramaResolution:
                    yield return new PanoramaCaptureParameter(parameterProxy);
                    break;
                case CaptureParameterTypeProxy.CPT_PanoramaExposureMode:
                    yield return new PanoramaExposureModeParameter(parameterProxy);
                    break;
            }
        }
    }

    /// <summary>
    /// Cache of feature wrappers built by GetFeature, one per requested feature type; it doubles as
    /// the lock object so lookup and creation happen atomically.
    /// </summary>
    private readonly List<TorvaDor.Interfaces.Vision.Camera.ICameraFeature> m_features = new List<TorvaDor.Interfaces.Vision.Camera.ICameraFeature>();

    /// <summary>
    /// ProxyObject is assigned only here, so every later call on this adapter goes to the same
    /// camera proxy.
    /// </summary>
    public CameraAdapter(TorvaDor.DriverProxy.Common.Bridge.ProxySensor parent, ICameraProxy proxyCamera)
    {
        m_parent = parent;
        ProxyObject = proxyCamera;
    }

    public CameraInformation CameraInfo
    {
        // Converts in the reverse direction from the other tables: the proxy's camera info value
        // is looked up to find the matching interface key.
        get{return MappingTable<SsiVision.CameraInfoMapping, CameraInformation, CameraInformationProxy>.Map.MapValueToKey(ProxyObject.getCameraInfo()); }
    }


    /// <summary>
    /// Checks the local mapping table first, so a type missing from ImagingPropertyTypeMap gives
    /// false without asking the proxy. Unlike HasFeature, no connection check is made here.
    /// </summary>
    public bool HasProperty(ImagingPropertyType imagingPropertyType)
    {
        return TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.HasValueForKey(imagingPropertyType)
        && ProxyObject.hasProperty(TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapKeyToValue(imagingPropertyType));
    }

    /// <summary>
    /// The generic type argument only constrains the caller; the check is the same table lookup and
    /// proxy call as HasProperty, with the typed key passed as its non-generic form.
    /// </summary>
    public bool HasTypedProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> imagingPropertyType) where TImagingProperty:class, IImagingProperty
    {
        return TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.HasValueForKey(imagingPropertyType)
        && ProxyObject.hasProperty(TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapKeyToValue(imagingPropertyType));
    }


    /// <summary>
    /// Returns null for types absent from the mapping table. For mapped types the proxy is queried,
    /// but only camera ID and orientation properties are wrapped.
    /// </summary>
    public IImagingProperty GetProperty(ImagingPropertyType imagingPropertyType)
    {
        if(!TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.HasValueForKey(imagingPropertyType))
            return null;

        IImagingPropertyProxy imagingPropertyProxy = ProxyObject.getProperty(TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapKeyToValue(imagingPropertyType));
        // The proxy's own reported type picks the wrapper, not the requested type.
        ImagingPropertyTypeProxy imagingPropertyTypeProxy = imagingPropertyProxy.getImagingPropertyType();
        if(imagingPropertyTypeProxy == ImagingPropertyTypeProxy.IPT_CameraID)
        {
            // The static getter on IImagingPropertyProxy narrows the general proxy to its camera
            // ID form before wrapping.
            return new CameraIdProperty(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy));
        }
        else if(imagingPropertyTypeProxy == ImagingPropertyTypeProxy.IPT_Orientation)
        {
            return new CameraOrientationProperty(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy));
        }

        // Reached by mapped types other than camera ID and orientation, such as Lens or
        // SerialNumber, which therefore always come back as null.
        return null;
    }

    /// <summary>
    /// Same lookup as the non-generic GetProperty. The `as` casts turn a wrapper that is not a
    /// TImagingProperty into null instead of throwing.
    /// </summary>
    public TImagingProperty GetProperty<TImagingProperty>(ImagingPropertyType<TImagingProperty> imagingPropertyType) where TImagingProperty:class, IImagingProperty
    {
        if(!TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.HasValueForKey(imagingPropertyType))
            return null;

        IImagingPropertyProxy imagingPropertyProxy = ProxyObject.getProperty(TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>.Map.MapKeyToValue(imagingPropertyType));
        ImagingPropertyTypeProxy imagingPropertyTypeProxy = imagingPropertyProxy.getImagingPropertyType();
        if(imagingPropertyTypeProxy == ImagingPropertyTypeProxy.IPT_CameraID)
        {
            return new CameraIdProperty(IImagingPropertyProxy.getCameraImagePropertyCameraId(imagingPropertyProxy)) as TImagingProperty;
        }
        else if(imagingPropertyTypeProxy == ImagingPropertyTypeProxy.IPT_Orientation)
        {
            return new CameraOrientationProperty(IImagingPropertyProxy.getCameraImagePropertyOrientation(imagingPropertyProxy)) as TImagingProperty;
        }

        return null;
    }


    public bool HasFeature(CameraFeatureType cameraFeatureType)
    {
        // Throws NotConnectedException unless the parent sensor is connected, so every caller of
        // HasFeature, including the capture parameter methods below, shares this requirement.
        if(m_parent.ConnectionState != ConnectionState.Connected)
            throw new TorvaDor.NotConnectedException();
        // The key is mapped without a HasValueForKey guard, unlike the property methods, so the
        // result depends on how MappingTable handles a key it does not hold.
        return ProxyObject.hasFeature(MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>.Map.MapKeyToValue(cameraFeatureType));
    }

    /// <summary>
    /// Delegates to HasFeature, so the connection check applies here too.
    /// </summary>
    public bool HasFeatureOfType<TCameraFeature>(CameraFeatureType<TCameraFeature> cameraFeatureType) where TCameraFeature: class, TorvaDor.Interfaces.Vision.Camera.ICameraFeature
    {
        return HasFeature(cameraFeatureType);
    }


    /// <summary>
    /// Builds the wrapper for a feature type once and then serves it from m_features. This keeps
    /// later calls returning the same instance and avoids a second proxy request.
    /// </summary>
    public TorvaDor.Interfaces.Vision.Camera.ICameraFeature GetFeature(CameraFeatureType cameraFeatureType)
    {
        if(m_parent.ConnectionState != ConnectionState.Connected)
            throw new TorvaDor.NotConnectedException();

        lock (m_features)
        {
            // Matches by FeatureType equality against wrappers already cached by earlier calls.
            var featureQuery = from feature in m_features
                                where feature.FeatureType == cameraFeatureType
                                select feature;
            if(featureQuery.Any())
            {
                return featureQuery.First();
            }

            // Reached only on a cache miss; a null proxy result returns null before anything is
            // cached, so a later call asks the proxy again.
            ICameraFeatureProxy cameraFeatureProxy = ProxyObject.getFeature(MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>.Map.MapKeyToValue(cameraFeatureType));
            if (cameraFeatureProxy == null)
                return null;

            TorvaDor.Interfaces.Vision.Camera.ICameraFeature cameraFeature = null;
            // Each branch narrows the general feature proxy with its matching static getter. Only
            // the Image wrapper is built without the parent sensor.
            if(cameraFeatureType == CameraFeatureType.Basic)
            {
                cameraFeature = new BasicCameraFeature(m_parent, ICameraFeatureProxy.getCameraFeatureBasic(cameraFeatureProxy));
            }
            else if(cameraFeatureType == CameraFeatureType.Video)
            {
                cameraFeature = new VideoCameraFeature(m_parent, ICameraFeatureProxy.getCameraFeatureVideo(cameraFeatureProxy));
            }
            else if(cameraFeatureType == CameraFeatureType.Image)
            {
                cameraFeature = new ImageCameraFeature(ICameraFeatureProxy.getCameraFeatureImage(cameraFeatureProxy));
            }
            else if(cameraFeatureType == CameraFeatureType.Panoramic)
            {
                cameraFeature = new PanoramicCameraFeature(m_parent, ICameraFeatureProxy.getCameraFeaturePanorama(cameraFeatureProxy));
            }
            else if(cameraFeatureType == CameraFeatureType.Focus)
            {
                cameraFeature = new FocusCameraFeature(m_parent, ICameraFeatureProxy.getCameraFeatureFocus(cameraFeatureProxy));
            }
            // Caching happens while the lock is held, so two threads asking for the same type get
            // one shared wrapper.
            m_features.Add(cameraFeature);
            return cameraFeature;
        }
    }

    public TCameraFeature GetFeature<TCameraFeature>(CameraFeatureType<TCameraFeature> cameraFeatureType) where TCameraFeature: class, TorvaDor.Interfaces.Vision.Camera.ICameraFeature
    {
        // Explicit cast: a non-null feature whose class is not TCameraFeature throws
        // InvalidCastException, while null passes through as null.
        return (TCameraFeature)GetFeature((CameraFeatureType)cameraFeatureType);
    }


    public bool IsCaptureParameterSupported(CaptureParameterType captureParameterType)
    {
        // Uses reflection to treat each public field of CameraFeatureType as a static instance of
        // that type, then visits them in the order GetFields returns.
        System.Reflection.FieldInfo[] cameraFeatureTypes = typeof(CameraFeatureType).GetFields();
        for(int i = 0; i < cameraFeatureTypes.Length; i++)
        {
            CameraFeatureType cameraFeatureType = (CameraFeatureType)cameraFeatureTypes[i].GetValue(null);
            // HasFeature throws when the sensor is not connected, so this method throws rather
            // than returning false while disconnected.
            if(HasFeature(cameraFeatureType))
            {
                // The first feature that reports support wins; the rest are not queried.
                if(GetFeature(cameraFeatureType).IsSupported(captureParameterType))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType)
    {
        // Same reflection walk as IsCaptureParameterSupported. The parameter is created by the
        // first present feature that supports the type, so the field order decides which feature
        // owns it when several qualify.
        System.Reflection.FieldInfo[] cameraFeatureTypes = typeof(CameraFeatureType).GetFields();
        for(int i = 0; i < cameraFeatureTypes.Length; i++)
        {
            CameraFeatureType cameraFeatureType = (CameraFeatureType)cameraFeatureTypes[i].GetValue(null);
            if(HasFeature(cameraFeatureType))
            {
                TorvaDor.Interfaces.Vision.Camera.ICameraFeature cameraFeature = GetFeature(cameraFeatureType);
                if(cameraFeature.IsSupported(captureParameterType))
                {
                    // Creation is delegated to the feature wrapper; this adapter builds no capture
                    // parameters itself.
                    return cameraFeature.CreateCaptureParameter(captureParameterType);
                }
            }
        }
        // Reached when no present feature supports the type, including when the camera has no
        // features at all.
        throw new NotSupportedException(String.Format("The capture parameter type {0} is not supported.", captureParameterType));
    }

    /// <summary>
    /// Covers the same sixteen proxy types as FromProxyVector but works on a single proxy, and
    /// throws SsiException for an unlisted type instead of skipping it.
    /// </summary>
    internal static ICaptureParameter WrapCaptureParameter(ICaptureParameterProxy captureParameterProxy)
    {
        // The type is read once and compared in turn; each branch wraps the same proxy object
        // without copying its values.
        CaptureParameterTypeProxy captureParameterTypeProxy = captureParameterProxy.getType();

        if (CaptureParameterTypeProxy.CPT_Brightness == captureParameterTypeProxy)
        {
            return new BrightnessCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_Frame == captureParameterTypeProxy)
        {
            return new FrameCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_PanoramaOverlap == captureParameterTypeProxy)
        {
            return new PanoramaOverlapParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_FrameRateMaximum == captureParameterTypeProxy)
        {
            return new FrameRateCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_OpticalZoom == captureParameterTypeProxy)
        {
            return new OpticalZoomParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_Sharpness == captureParameterTypeProxy)
        {
            return new SharpnessCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_VideoDigitalZoom == captureParameterTypeProxy)
        {
            return new DigitalZoomCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_VideoResolution == captureParameterTypeProxy)
        {
            return new VideoResolutionParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_WhiteBalance == captureParameterTypeProxy)
        {
            return new WhiteBalanceCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_VideoQuality == captureParameterTypeProxy)
        {
            return new VideoQualityCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_ImageResolution == captureParameterTypeProxy)
        {
            return new ImageResolutionParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_ImageFormat == captureParameterTypeProxy)
        {
            return new ImageFormatCaptureParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_BrightnessReferenceWindow == captureParameterTypeProxy)
        {
            return new BrightnessReferenceWindowParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_DynamicRange == captureParameterTypeProxy)
        {
            return new DynamicRangeParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_PanoramaExposureMode == captureParameterTypeProxy)
        {
            return new PanoramaExposureModeParameter(captureParameterProxy);
        }
        else if (CaptureParameterTypeProxy.CPT_PanoramaResolution == captureParameterTypeProxy)
        {
            return new PanoramaCaptureParameter(captureParameterProxy);
        }
        else
        {
            throw new TorvaDor.SsiException("captureParameterProxy is not supported", -1);
        }
    }

    /// <summary>
    /// A mapping table for CaptureParameterType
    /// </summary>
    internal class CaptureParameterTypeMap : TorvaDor.DriverCommon.MappingTable<CaptureParameterTypeMap, CaptureParameterType, CaptureParameterTypeProxy>
    {

        /// <summary>
        /// Sixteen one-to-one pairs, the same set of types that FromProxyVector and
        /// WrapCaptureParameter handle. Any new capture parameter type must be added here and in
        /// both of those methods to stay consistent.
        /// </summary>
        protected override void Fill()
        {
            Add(CaptureParameterType.WhiteBalance, CaptureParameterTypeProxy.CPT_WhiteBalance);
            Add(CaptureParameterType.Brightness, CaptureParameterTypeProxy.CPT_Brightness);
            Add(CaptureParameterType.Sharpness, CaptureParameterTypeProxy.CPT_Sharpness);
            Add(CaptureParameterType.DynamicRange, CaptureParameterTypeProxy.CPT_DynamicRange);
            Add(CaptureParameterType.VideoDigitalZoom, CaptureParameterTypeProxy.CPT_VideoDigitalZoom);
            Add(CaptureParameterType.OpticalZoom, CaptureParameterTypeProxy.CPT_OpticalZoom);
            Add(CaptureParameterType.ImageFormat, CaptureParameterTypeProxy.CPT_ImageFormat);
            Add(CaptureParameterType.Frame, CaptureParameterTypeProxy.CPT_Frame);
            Add(CaptureParameterType.ImageResolution, CaptureParameterTypeProxy.CPT_ImageResolution);
            Add(CaptureParameterType.VideoResolution, CaptureParameterTypeProxy.CPT_VideoResolution);
            Add(CaptureParameterType.FrameRateMaximum, CaptureParameterTypeProxy.CPT_FrameRateMaximum);
            Add(CaptureParameterType.VideoQuality, CaptureParameterTypeProxy.CPT_VideoQuality);
            Add(CaptureParameterType.PanoramaOverlap, CaptureParameterTypeProxy.CPT_PanoramaOverlap);
            Add(CaptureParameterType.BrightnessReferenceWindow, CaptureParameterTypeProxy.CPT_BrightnessReferenceWindow);
            Add(CaptureParameterType.PanoramaResolution, CaptureParameterTypeProxy.CPT_PanoramaResolution);
            Add(CaptureParameterType.PanoramaExposureMode, CaptureParameterTypeProxy.CPT_PanoramaExposureMode);
        }

    }

    /// <summary>
    /// A mapping table for ImagingPropertyType
    /// </summary>
    private class ImagingPropertyTypeMap : TorvaDor.DriverCommon.MappingTable<ImagingPropertyTypeMap, ImagingPropertyType, ImagingPropertyTypeProxy>
    {

        /// <summary>
        /// Nine entries; a type listed here passes the HasValueForKey guard in HasProperty and
        /// GetProperty. Note that RelativeToTelescope pairs with IPT_CameraRelativeToTelescope
        /// despite the differing names.
        /// </summary>
        protected override void Fill()
        {
            Add(ImagingPropertyType.CameraID, ImagingPropertyTypeProxy.IPT_CameraID);
            Add(ImagingPropertyType.CameraSpecs, ImagingPropertyTypeProxy.IPT_CameraSpecs);
            Add(ImagingPropertyType.Lens, ImagingPropertyTypeProxy.IPT_Lens);
            Add(ImagingPropertyType.Orientation, ImagingPropertyTypeProxy.IPT_Orientation);
            Add(ImagingPropertyType.Intrinsic, ImagingPropertyTypeProxy.IPT_Intrinsic);
            Add(ImagingPropertyType.Distortion, ImagingPropertyTypeProxy.IPT_Distortion);
            Add(ImagingPropertyType.RelativeToTelescope, ImagingPropertyTypeProxy.IPT_CameraRelativeToTelescope);
            Add(ImagingPropertyType.SerialNumber, ImagingPropertyTypeProxy.IPT_SerialNumber);
            Add(ImagingPropertyType.CalibrationDate, ImagingPropertyTypeProxy.IPT_CalibrationDate);
        }

    }

    /// <summary>
    /// A mapping table for CameraFeatureType
    /// </summary>
    private class CameraFeatureTypeMap : MappingTable<CameraFeatureTypeMap, CameraFeatureType, CameraFeatureTypeProxy>
    {

        /// <summary>
        /// Five feature types, matching the five branches in GetFeature; Panoramic pairs with
        /// CFT_Panorama.
        /// </summary>
        protected override void Fill()
        {
            Add(CameraFeatureType.Basic, CameraFeatureTypeProxy.CFT_Basic);
            Add(CameraFeatureType.Focus, CameraFeatureTypeProxy.CFT_Focus);
            Add(CameraFeatureType.Video, CameraFeatureTypeProxy.CFT_Video);
            Add(CameraFeatureType.Panoramic, CameraFeatureTypeProxy.CFT_Panorama);
            Add(CameraFeatureType.Image, CameraFeatureTypeProxy.CFT_Image);
        }

    }

    /// <summary>
    /// Satisfies IProxyObjectHolder; its value is the camera proxy given to the constructor.
    /// </summary>
    public ICameraProxy ProxyObject { get; private set; }


    public void UpdateFromProxy()
    {
    }
}
}
