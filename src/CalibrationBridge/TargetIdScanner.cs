/*
 * Exposes target-ID scanning by forwarding each scan request to the SSI target-ID-scanning proxy
 * obtained at construction, and returns the scanned ID as an integer.
 */
namespace CalibrationBridge
{
    using TorvaDor.DriverCommon.Interfaces.TotalStation;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.TotalStation.Wrapper;

    internal class TargetIdScanner : SsiTargetIdScanningBase
    {
        private readonly ProxySensor _sensor;
        private readonly ISsiTargetIdScanningProxy _targetIdScanningProxy;

        /// <summary>
        /// Unlike the other adapters here, construction does not require a connected sensor; the
        /// connection is checked only when a scan is requested.
        /// </summary>
        public TargetIdScanner(ProxySensor sensor, ISsiInterfaceProxy ssiConstructorProxy)
        {
            _sensor = sensor;
            _targetIdScanningProxy = ISsiTargetIdScanningProxy.getTargetIdScanning(ssiConstructorProxy);
        }

        public override int ScanTargetId()
        {
            if (_sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new global::TorvaDor.NotConnectedException();
            }
            return _targetIdScanningProxy.scanTargetId();
        }
    }
}
