/*
 * Adapts a scan resolution proxy to the ResolutionTimeBased base type, converting between the
 * proxy's integer milliseconds and TimeSpan. Each property gets the time-based view through the
 * static getResolutionTimeBased on every access, so reads and writes reach the proxy directly.
 * UpdateFromProxy is the one member that copies a proxy value into base-class state.
 */
using System;

namespace ProductInfo
{
    class ResolutionTimeBasedBridge : TorvaDor.DriverCommon.Interfaces.Scanner.ResolutionTimeBased, TorvaDor.DriverProxy.Common.Bridge.IProxyObjectHolder<TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy>
    {
        private readonly TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy _iScanResolutionProxy;

        public ResolutionTimeBasedBridge(TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy iScanResolutionProxy)
        {
            this._iScanResolutionProxy = iScanResolutionProxy;
        }

        private TorvaDor.DriverProxy.Scanner.Wrapper.IResolutionTimeBasedProxy ResolutionTimeBased
        {
            get
            {
                return TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy.getResolutionTimeBased(this.ProxyObject);
            }
        }

        public override TimeSpan TimeLimit
        {
            get { return TimeSpan.FromMilliseconds(this.ResolutionTimeBased.getTimeLimit()); }
            // The cast to int drops any fraction, so a TimeSpan of 1.9 ms is sent as 1 and reads
            // back as 00:00:00.001.
            set { this.ResolutionTimeBased.setTimeLimit((int)value.TotalMilliseconds); }
        }

        public override TimeSpan TimeLimitMax
        {
            get { return TimeSpan.FromMilliseconds(this.ResolutionTimeBased.getTimeLimitMax()); }
        }

        public override TimeSpan TimeLimitMin
        {
            get { return TimeSpan.FromMilliseconds(this.ResolutionTimeBased.getTimeLimitMin()); }
        }

        #region IProxyObjectHolder<DriverProxy.Scanner.Wrapper.IScanResolutionProxy> Members

        public TorvaDor.DriverProxy.Scanner.Wrapper.IScanResolutionProxy ProxyObject
        {
            get { return _iScanResolutionProxy; }
        }

        #endregion

        public void UpdateFromProxy()
        {
            // Calls the base class setter instead of this override, so the fetched value is not
            // written back to the proxy.
            base.TimeLimit = TimeSpan.FromMilliseconds(this.ResolutionTimeBased.getTimeLimit());
        }
    }
}
