/*
 * Adapts a scan resolution proxy to the ResolutionSpeed base type, so callers can read and set
 * frequency and vertical speed and read the limits of each. Every property goes through the
 * private ResolutionSpeed accessor, which asks the static getResolutionSpeed for the speed view of
 * the held proxy. Nothing is cached here, so each read reflects the proxy at that moment. The
 * proxy is fixed at construction and exposed through ProxyObject.
 */
namespace ProductInfo
{
    class ResolutionSpeedBridge : TorvaDor.DriverCommon.Interfaces.Scanner.ResolutionSpeed, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy>
    {
        private readonly TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy _iScanResolutionProxy;

        public ResolutionSpeedBridge(TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy iScanResolutionProxy)
        {
            this._iScanResolutionProxy = iScanResolutionProxy;
        }

        #region IProxyObjectHolder<DriverProxy.Scanner.Wrapper.IScanResolutionProxy> Members

        public TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy ProxyObject
        {
            get { return _iScanResolutionProxy; }
        }

        #endregion

        public void UpdateFromProxy()
        {
        }

        /// <summary>
        /// The view is fetched again on every property access rather than stored, so reading and
        /// then setting Frequency makes two separate lookups.
        /// </summary>
        private TorvaDor.DriverProxy.Scanner.Wrapper.IResolutionSpeedProxy ResolutionSpeed
        {
            get { return TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy.getResolutionSpeed(ProxyObject); }
        }

        public override double Frequency
        {
            get { return this.ResolutionSpeed.getFrequency(); }
            // The value goes straight to the proxy; nothing here clamps it to FrequencyMin or
            // FrequencyMax.
            set { this.ResolutionSpeed.setFrequency(value); }
        }

        public override double FrequencyMax
        {
            get { return this.ResolutionSpeed.getFrequencyMax(); }
        }

        public override double FrequencyMin
        {
            get { return this.ResolutionSpeed.getFrequencyMin(); }
        }

        public override double VerticalSpeed
        {
            get { return this.ResolutionSpeed.getVerticalSpeed(); }
            // Like Frequency, this is not checked against VerticalSpeedMin or VerticalSpeedMax
            // before it is passed on.
            set { this.ResolutionSpeed.setVerticalSpeed(value); }
        }

        public override double VerticalSpeedMax
        {
            get { return  this.ResolutionSpeed.getVerticalSpeedMax(); }
        }

        public override double VerticalSpeedMin
        {
            get { return this.ResolutionSpeed.getVerticalSpeedMin(); }
        }
    }
}
