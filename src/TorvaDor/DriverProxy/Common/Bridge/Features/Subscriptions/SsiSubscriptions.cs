/*
 * Exposes a connected sensor's subscription features through the SsiSubscriptionsBase contract. It
 * converts between SubscriptionType and the proxy's SubscriptionTypeProxy values with a table that
 * is either supplied by the caller or the shared default. Every public member checks the
 * connection first and throws NotConnectedException when the sensor is not connected. Listing
 * drops proxy types that the table cannot map back. GetSubscription rebuilds a Subscription from
 * the type, the start and end times in epoch seconds, and the option that the proxy reports.
 */
using System;
using System.Collections.Generic;

using TorvaDor;
using TorvaDor.Connection;

using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.Interfaces.Subscriptions;

using TorvaDor.DriverCommon.Interfaces.Subscriptions;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.Subscriptions
{
    public class SsiSubscriptions : SsiSubscriptionsBase
    {
        /// <summary>
        /// Every query below calls this proxy. Only the three-argument constructor assigns it.
        /// </summary>
        protected ISsiSubscriptionsProxy _interface;
        /// <summary>
        /// Map of all driver subscription types
        /// Automatically initializes a new default instance
        /// </summary>
        public class SubscriptionTypeMap : MappingTable<SubscriptionTypeMap, SubscriptionType, SubscriptionTypeProxy>
        {
            protected override void Fill()
            {
            }
        }
        /// <summary>
        /// Used for conversion in both directions. It holds either the table passed in or the
        /// shared default SubscriptionTypeMap.Map.
        /// </summary>
        private readonly SubscriptionTypeMap _map;
        private readonly ProxySensor _proxySensor;
        private ISsiInterfaceProxy _ssiInterfaceProxy;

        /// <summary>
        /// Requests the subscriptions proxy immediately and uses the supplied table for all type
        /// conversions.
        /// </summary>
        public SsiSubscriptions(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy, SubscriptionTypeMap map)
        {
            _proxySensor = proxySensor;
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _interface = ISsiSubscriptionsProxy.getSsiSubscriptions(interfaceProxy);
            _map = map;
        }
        /// <summary>
        /// Stores the interface proxy and the default table but does not request the subscriptions
        /// proxy.
        /// </summary>
        public SsiSubscriptions(ProxySensor proxySensor, ISsiInterfaceProxy ssiInterfaceProxy)
        {
            _proxySensor = proxySensor;
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            _ssiInterfaceProxy = ssiInterfaceProxy;
            _map = SubscriptionTypeMap.Map;
        }

        
        /// <summary>
        /// List the supported subscription types
        /// </summary>
        /// <returns>List of supported subscription types</returns>
        public override IEnumerable<SubscriptionType> ListSupportedSubscriptionTypes()
        {
            // This method is an iterator, so this check and the proxy call run only when the
            // caller starts enumerating, not when the method is called.
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            var supportedSubscriptionsVector = _interface.listSupportedSubscriptionTypes();
            using (var enumerator = supportedSubscriptionsVector.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var subscriptionType = enumerator.Current;
                    // Proxy types with no entry in the table are skipped rather than converted, so
                    // the result can be shorter than the proxy's list.
                    if (!_map.HasKeyForValue(subscriptionType))
                        continue;
                    yield return _map.MapValueToKey(subscriptionType);
                }
            }
        }

        /// <summary>
        /// Check if a subscription is active
        /// </summary>
        /// <param name="subscriptionType">Type of the subscription</param>
        /// <returns>TRUE if the subscription type exists and is active</returns>
        public override bool HasSubscription(SubscriptionType subscriptionType)
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            return _interface.hasSubscription(_map.MapKeyToValue(subscriptionType));
        }
        /// <summary>
        /// Retrieve the active subscription
        /// </summary>
        /// <param name="subscriptionType">Type of the subscription</param>
        /// <returns>Subscription object</returns>
        public override ISubscription GetSubscription(SubscriptionType subscriptionType)
        {
            if (_proxySensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // The requested type is converted for the lookup. The type on the result is converted
            // back from what the proxy itself reports.
            var subProxy = _interface.getSubscription(_map.MapKeyToValue(subscriptionType));

            var tmpType = _map.MapValueToKey(subProxy.getSubscriptionType());

            // Start and end arrive as whole seconds after the epoch base built here. For example,
            // 90061 gives one day, one hour, one minute and one second after that base. The
            // DateTime has Kind Unspecified because this constructor takes no kind.
            DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(subProxy.getStart());
            DateTime endTime = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(subProxy.getEnd());

            return new Subscription(tmpType, startTime, endTime, subProxy.getOption());
        }
    }
}
