/*
 * Pushes a batch of capture parameters to the basic camera feature proxy. The caller's sequence is
 * materialized into a list and kept in a field, then converted into a proxy vector for the proxy's
 * setParameter call. Capability queries come from the shared adapter base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Camera;

namespace CaptureParameters
{
    class BasicCameraFeature : CameraFeatureAdapter, ICameraFeatureBasic
    {
        /// <summary>
        /// This is the same proxy handed to the base, kept under its specific interface so
        /// setParameter can be reached.
        /// </summary>
        private ICameraFeatureBasicProxy m_ProxyObject;
        private List<ICaptureParameter> m_LastSetParameters;

        public BasicCameraFeature(ProxySensor parent, ICameraFeatureBasicProxy proxyObject)
            : base(CameraFeatureType.Basic, proxyObject)
        {
            m_ProxyObject = proxyObject;
        }

        public void SetParameter(IEnumerable<ICaptureParameter> parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            // a copy is needed because otherwise the enumerable can hold an enumerator which should be disposed
            m_LastSetParameters = parameters.ToList();
            m_ProxyObject.setParameter(CameraAdapter.ToProxyVector(this.m_LastSetParameters));
        }
    }
}
