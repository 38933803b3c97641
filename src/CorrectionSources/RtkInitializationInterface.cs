namespace CorrectionSources
{
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon.Interfaces.Gnss.RtkInitialization;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;

    /// <summary>
    /// Passes the RTK initialization reset on to the driver.
    /// </summary>
    internal class RtkInitializationInterface : SsiRtkInitializationBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiRtkInitializationProxy rtkInitializationProxy;

        public RtkInitializationInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            this.rtkInitializationProxy = ISsiRtkInitializationProxy.getSsiRtkInitialization(interfaceProxy);
        }

        public override void Reset()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            this.rtkInitializationProxy.reset();
        }
    }
}
