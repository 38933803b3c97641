/*
 * Exposes a connected GNSS sensor's configuration as a list of sensor properties, adding up to
 * three GNSS-specific values to those the base class supplies. The constructor requires a live
 * connection and reads the receiver id, catalyst flag and channel count once from the SSI
 * interface, keeping each value that the interface offers. The Properties getter checks the
 * connection again on every read, then returns the base properties followed by whichever of the
 * three cached values exist.
 */
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Gnss.SensorProperties;
using TorvaDor.DriverProxy.Gnss.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge.Features.SensorProperties;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.SensorProperties;
using TorvaDor.Interfaces.SensorProperties;

namespace CorrectionSources
{
    #region Class GnssSensorProperties

    /// <summary>
    ///     Wraps sensor configuration properties for the gnss sensor.
    /// </summary>
    internal class GnssSensorProperties : SsiSensorProperties
    {
        /// <summary>
        /// Kept only so the constructor and the Properties getter can check the connection state.
        /// </summary>
        private readonly ProxyGnssSensor mSensor;

        private readonly ISensorNumberOfChannelsProperty mNumberOfChannelsProperty;

        private readonly ISensorReceiverIdProperty mReceiverIdProperty;

        private readonly IIsCatalystReceiverProperty mIsCatalystReceiverProperty;

        /// <summary>
        /// Initializes a new instance of the <see cref="GnssSensorProperties"/> class.
        /// </summary>
        /// <param name="proxySensor">The proxy sensor object.</param>
        /// <param name="interfaceProxy">The ssi interface proxy object.</param>
        public GnssSensorProperties(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
            : base(proxySensor, interfaceProxy)
        {
            this.mSensor = proxySensor;

            // Fails before any interface query, so a disconnected sensor never yields a partly
            // built object.
            if (this.mSensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // getProperty returns null when the interface lacks this property; the field then
            // stays null and Properties leaves it out.
            ISensorPropertyProxy proxyNumberOfChannelsProperty = this.Interface.getProperty(SensorPropertyTypeProxy.NumberOfChannels);
            if (proxyNumberOfChannelsProperty != null)
            {
                // The value is read here once and cached in a new object, so later changes on the
                // receiver are not seen by this instance.
                var value = INumberOfChannelsPropertyProxy.getNumberOfChannelsProperty(proxyNumberOfChannelsProperty).getValue();

                this.mNumberOfChannelsProperty = new SensorNumberOfChannelsProperty { Value = value };
            }

            ISensorPropertyProxy proxyReceiverIdProperty = this.Interface.getProperty(SensorPropertyTypeProxy.ReceiverId);
            if (proxyReceiverIdProperty != null)
            {
                var value = IReceiverIdPropertyProxy.getReceiverIdProperty(proxyReceiverIdProperty).getValue();

                this.mReceiverIdProperty = new SensorReceiverIdProperty { Value = value };
            }

            ISensorPropertyProxy proxyIsCatalystReceiverProperty = this.Interface.getProperty(SensorPropertyTypeProxy.IsCatalystReceiver);
            if (proxyIsCatalystReceiverProperty != null)
            {
                var value = IIsCatalystReceiverPropertyProxy.getIsCatalystReceiverProperty(proxyIsCatalystReceiverProperty).getValue();

                this.mIsCatalystReceiverProperty = new IsCatalystReceiverProperty { Value = value };
            }
        }

        /// <inheritdoc />
        protected override IEnumerable<ISensorProperty> Properties
        {
            get
            {
                // Cached values are never served while disconnected, even though they were read
                // earlier.
                if (this.mSensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }

                List<ISensorProperty> result = new List<ISensorProperty>();
                // Base properties come first, then receiver id, catalyst flag and channel count,
                // an order different from the constructor's read order.
                result.AddRange(base.Properties);
                if (this.mReceiverIdProperty != null)
                {
                    result.Add(this.mReceiverIdProperty);
                }

                if (this.mIsCatalystReceiverProperty != null)
                {
                    result.Add(this.mIsCatalystReceiverProperty);
                }

                if (this.mNumberOfChannelsProperty != null)
                {
                    result.Add(this.mNumberOfChannelsProperty);
                }

                return result;
            }
        }
    }

    #endregion
}
