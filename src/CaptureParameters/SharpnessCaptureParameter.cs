/*
 * Exposes a proxy's sharpness capture setting through the sharpness interface, and reports its
 * type as Sharpness. The maximum sharpness value and the sharpness modifier are read from the
 * proxy's sharpness view on every access, and the modifier is written back to it. Only the proxy
 * reference is stored.
 */
using System;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace CaptureParameters {

    /// <summary>
    /// Parameter for capturing images.
    /// </summary>
    /// <remarks>
    /// <inheritdoc>
    ///     <cref>TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterSharpness/*</cref>
    /// </inheritdoc>
    /// </remarks>
    internal class SharpnessCaptureParameter : ICaptureParameterSharpness, IProxyObjectHolder<ICaptureParameterProxy>
    {
        private readonly ICaptureParameterProxy proxyObject;

        public SharpnessCaptureParameter(ICaptureParameterProxy proxyObject) => this.proxyObject = proxyObject;

        /// <inheritdoc />
        public CaptureParameterType Type => CaptureParameterType.Sharpness;

        /// <inheritdoc />
        public int MaxSharpnessValue => ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).getMaxSharpnessValue();
        
        /// <inheritdoc />
        public int SharpnessModifier { 
            get { return ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).getSharpnessModifier(); }
            // The value is passed through unchanged and is not compared with MaxSharpnessValue
            // here, so any range rule is left to the proxy.
            set { ICaptureParameterProxy.getCaptureParameterSharpness(ProxyObject).setSharpnessModifier(value); }
        }

        /// <inheritdoc />
        public ICaptureParameterProxy ProxyObject => proxyObject;

        /// <inheritdoc />
        public void UpdateFromProxy() { }

    }
}
