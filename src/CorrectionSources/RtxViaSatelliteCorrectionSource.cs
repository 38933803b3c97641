/*
 * Holds a correction data source proxy and reports the type as RTX_VIA_SATELLITE. It exposes no
 * settings of its own.
 */
using TorvaDor.DriverCommon;
using TorvaDor.Interfaces.Gnss.Rtk;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces;
using System;

namespace CorrectionSources
{
    internal class RtxViaSatelliteCorrectionSource : ICorrectionDataSourceRtxViaSatelliteSettings, ICorrectionDataSource, IProxyObjectHolder<ICorrectionDataSourceProxy>
	{
        private ICorrectionDataSourceProxy proxyObject;

        public RtxViaSatelliteCorrectionSource (ICorrectionDataSourceProxy proxyObject)
		{
			ProxyObject = proxyObject;
			// UpdateFromProxy is empty and virtual, so construction only stores the proxy.
			UpdateFromProxy ();
		}

#region ICorrectionDataSource props
        public CorrectionDataSourceType Type { get { return CorrectionDataSourceType.RTX_VIA_SATELLITE; } }
#endregion
        public ICorrectionDataSourceProxy ProxyObject { get { return proxyObject; } private set { proxyObject = value; } }
        public virtual void UpdateFromProxy()
        {
        }
    }
}
