/*
 * Provides subscription handling for a GNSS sensor by reusing the SSI subscription base class with
 * a subscription-type map extended by GNSS-specific types. The map is a single shared instance
 * passed to the base constructor, which can then translate between public and proxy subscription
 * types. Construction fails unless the sensor is connected.
 */
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.Subscriptions;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.Interfaces.Gnss.Antenna;
using TorvaDor.Interfaces.Gnss.Subscriptions;
using TorvaDor.Interfaces.Subscriptions;

namespace CorrectionSources
{
    /// <summary>
    /// Proxies SSI messages for the configuration information related to subscriptions.
    /// </summary>
    internal class GnssSubscriptions : SsiSubscriptions
    {
        #region GnssSubscriptionTypeMap class

        /// <summary>
        /// The base class's mappings are filled first, then seven GNSS subscription types are
        /// added, each pairing a public SubscriptionTypeGnss value with its proxy value.
        /// </summary>
        private class GnssSubscriptionTypeMap : SsiSubscriptions.SubscriptionTypeMap
        {
            /// <summary>
            /// The shared map instance.
            /// </summary>
            public static readonly SsiSubscriptions.SubscriptionTypeMap Instance = new GnssSubscriptionTypeMap();

            #region GnssSubscriptionTypeMap members

            /// <inheritdoc />
            protected override void Fill()
            {
                // Keeps the common mappings, so the GNSS map is a superset of the base map.
                base.Fill();

                this.Add(SubscriptionTypeGnss.xFill, SubscriptionTypeProxy.xFill);
                this.Add(SubscriptionTypeGnss.RangePointRTX, SubscriptionTypeProxy.RangePointRTX);
                this.Add(SubscriptionTypeGnss.FieldPointRTX, SubscriptionTypeProxy.FieldPointRTX);
                this.Add(SubscriptionTypeGnss.ViewPointRTX, SubscriptionTypeProxy.ViewPointRTX);
                this.Add(SubscriptionTypeGnss.RTX, SubscriptionTypeProxy.RTX);
                this.Add(SubscriptionTypeGnss.RTXFast, SubscriptionTypeProxy.RTXFast);
                this.Add(SubscriptionTypeGnss.PPP, SubscriptionTypeProxy.PPP);
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Held only for the connection check in the constructor.
        /// </summary>
        private readonly ProxyGnssSensor mSensor;

        /// <summary>
        /// Initializes a new instance of the <see cref="GnssSubscriptions"/> class.
        /// </summary>
        /// <param name="proxySensor"> The proxy sensor object. </param>
        /// <param name="interfaceProxy"> The ssi interface proxy object. </param>
        public GnssSubscriptions(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
            : base(proxySensor, interfaceProxy, GnssSubscriptionTypeMap.Instance)
        {
            this.mSensor = proxySensor;

            // This check runs after the base constructor has already received the map and
            // interface, so a disconnected sensor still reaches the base constructor before this
            // throws.
            if (this.mSensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }
    }
}
