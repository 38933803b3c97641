/*
 * Implements the capability queries shared by camera features on top of a proxy object. Public
 * capture parameter types go to the proxy through CameraAdapter.CaptureParameterTypeMap, and proxy
 * results are mapped back or wrapped on the way out. Derived features pass their own proxy and
 * feature type to the constructor and reuse these queries.
 */
using System.Collections.Generic;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision;
using TorvaDor;

namespace CaptureParameters
{
    class CameraFeatureAdapter : ICameraFeature, IProxyObjectHolder<ICameraFeatureProxy>
    {
        private readonly CameraFeatureType m_Type;
        private readonly ICameraFeatureProxy m_ProxyObject;

        public CameraFeatureAdapter(CameraFeatureType type, ICameraFeatureProxy proxy)
        {
            this.m_Type = type;
            this.m_ProxyObject = proxy;
        }

        public CameraFeatureType FeatureType
        {
            get 
            { 
                return m_Type; 
            }
        }

        public bool IsSupported(TorvaDor.Interfaces.Vision.CaptureParameter.CaptureParameterType type)
        {
            // The && short-circuits, so a type with no mapping returns false without asking the
            // proxy.
            return CameraAdapter.CaptureParameterTypeMap.Map.HasValueForKey(type) && ProxyObject.isSupported(CameraAdapter.CaptureParameterTypeMap.Map.MapKeyToValue(type));
        }

        public ICaptureParameter CreateCaptureParameter(TorvaDor.Interfaces.Vision.CaptureParameter.CaptureParameterType type)
        {
            return CameraAdapter.WrapCaptureParameter(m_ProxyObject.createCaptureParameter(CameraAdapter.CaptureParameterTypeMap.Map.MapKeyToValue(type)));
        }

        public IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // Because this is an iterator method, the proxy call happens only when the caller
            // starts enumerating, and again on each new enumeration.
            CaptureParameterTypeVector proxyCaptureParameterTypes = this.ProxyObject.listSupportedCaptureParameterTypes();

            CaptureParameterType captureParameterType;
            foreach (CaptureParameterTypeProxy current in proxyCaptureParameterTypes)
            {
                // Proxy types with no public counterpart are skipped. If the proxy reports three
                // types and one lacks a mapping, two are yielded.
                if (!CameraAdapter.CaptureParameterTypeMap.Map.HasKeyForValue(current))
                {
                    continue;
                }
                captureParameterType = CameraAdapter.CaptureParameterTypeMap.Map.MapValueToKey(current);
                yield return captureParameterType;
            }
        }
        public ICameraFeatureProxy ProxyObject
        {
            get
            {
                return m_ProxyObject;
            }
        }

        public void UpdateFromProxy()
        {
            return;
        }
    }
}
