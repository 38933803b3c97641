/*
 * Supplies the SSI subscriptions feature for a total station. It hands the base class an extended
 * subscription type map that keeps the inherited mappings and adds the instrument subscription
 * type, and it refuses to build the feature for a station that is not connected.
 */
namespace CalibrationBridge
{
    using TorvaDor.Connection;
    using TorvaDor.DriverProxy.Common.Bridge.Features.Subscriptions;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.Interfaces.Subscriptions;
    using TorvaDor.Interfaces.TotalStation.Subscriptions;

    internal class SubscriptionsFeature : SsiSubscriptions
    {
        private readonly ProxyTotalStation _sensor;

        /// <summary>
        /// The base constructor runs before the connection check, so it has already received the
        /// sensor, proxy and map by the time NotConnectedException is thrown for a disconnected
        /// station.
        /// </summary>
        public SubscriptionsFeature(ProxyTotalStation sensor, ISsiInterfaceProxy ssiSubscriptions) : base(sensor, ssiSubscriptions, SubscriptionTypeMap2.Instance)
        {
            _sensor = sensor;
            if (_sensor.ConnectionState != global::TorvaDor.Connection.ConnectionState.Connected)
            {
                throw new global::TorvaDor.NotConnectedException();
            }
        }

        private class SubscriptionTypeMap2 : SsiSubscriptions.SubscriptionTypeMap
        {
            public static readonly SsiSubscriptions.SubscriptionTypeMap Instance = new SubscriptionTypeMap2();

            public SubscriptionTypeMap2()
            {
            }

            protected override void Fill()
            {
                // Calling base.Fill first keeps every inherited mapping, and the instrument entry
                // is then added on top of them.
                base.Fill();
                // SubscriptionTypeTs values are passed in as SubscriptionType keys.
                this.Add(SubscriptionTypeTs.Instrument, SubscriptionTypeProxy.ST_INSTRUMENT);
            }
        }
    }
}
