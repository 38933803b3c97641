namespace CorrectionSources
{
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon.Interfaces.Gnss;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss;

    /// <summary>
    /// Passes the RTX quick start steps on to the driver.
    /// </summary>
    internal class RtxQuickStartInterface : SsiRtxQuickStartBetaBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiRtxQuickStartProxy rtxQuickStartProxy;

        public RtxQuickStartInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            this.rtxQuickStartProxy = ISsiRtxQuickStartProxy.getSsiRtxQuickStart(interfaceProxy);
        }

        public override void InitRtxReferencePosition(Coordinates coordinates)
        {
            this.CheckConnected();
            this.rtxQuickStartProxy.initRtxReferencePosition(coordinates.Latitude, coordinates.Longitude, coordinates.Height);
        }

        public override void CompleteInitialization()
        {
            this.CheckConnected();
            this.rtxQuickStartProxy.completeInitialization();
        }

        public override void CancelInitRtxReferencePosition()
        {
            this.CheckConnected();
            this.rtxQuickStartProxy.cancelInitRtxReferencePosition();
        }

        private void CheckConnected()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }
    }
}
