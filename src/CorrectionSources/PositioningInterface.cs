namespace CorrectionSources
{
    using System;
    using System.Collections.Generic;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss.Positioning;

    /// <summary>
    /// Positioning of the receiver through the driver; observations arrive through a
    /// PositionListenerBridge registered with the driver while someone listens.
    /// </summary>
    internal class PositioningInterface : SsiPositioningBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiPositioningProxy positioningProxy;

        private readonly ListenerBridgeContainer<PositioningObservationEventArgs, PositionListenerBridge> listenerContainer;

        public PositioningInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
            : base(proxySensor)
        {
            this.sensor = proxySensor;
            this.positioningProxy = ISsiPositioningProxy.getSsiPositioning(interfaceProxy);
            this.listenerContainer = new ListenerBridgeContainer<PositioningObservationEventArgs, PositionListenerBridge>(proxySensor, this.positioningProxy.addPositionListener, this.positioningProxy.removePositionListener);
        }

        public override event EventHandler<PositioningObservationEventArgs> NewPositioningObservations
        {
            add { this.listenerContainer.Add(value); }
            remove { this.listenerContainer.Remove(value); }
        }

        public override IEnumerable<PositioningParameterType> ListSupportedPositioningParameterTypes()
        {
            this.CheckConnected();
            foreach (PositioningParameterTypeProxy current in this.positioningProxy.listSupportedPositioningParameterTypes())
            {
                yield return MappingTable<PositioningParameterTypeMap, PositioningParameterType, PositioningParameterTypeProxy>.Map.MapValueToKey(current);
            }
        }

        public override IPositioningParameter CreatePositioningParameter(PositioningParameterType positioningParameterType)
        {
            this.CheckConnected();
            IPositioningParameterProxy parameterProxy = this.positioningProxy.createPositioningParameter(MappingTable<PositioningParameterTypeMap, PositioningParameterType, PositioningParameterTypeProxy>.Map.MapKeyToValue(positioningParameterType));
            if (positioningParameterType == PositioningParameterType.Rate)
            {
                return new PositioningRateAdapter(parameterProxy);
            }
            if (positioningParameterType == PositioningParameterType.MotionState)
            {
                return new PositioningMotionStateAdapter(parameterProxy);
            }
            throw new ArgumentException("Unsupported positioning parameter type", "positioningParameterType");
        }

        public override void StartPositioning(PositioningSettings settings)
        {
            this.CheckConnected();
            this.positioningProxy.startPositioning();
            this.CurrentStreamingState = StreamingState.Started;
        }

        public override void StopPositioning()
        {
            this.CheckConnected();
            this.positioningProxy.stopPositioning();
            this.CurrentStreamingState = StreamingState.Stopped;
        }

        private void CheckConnected()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        private class PositioningParameterTypeMap : MappingTable<PositioningParameterTypeMap, PositioningParameterType, PositioningParameterTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(PositioningParameterType.Rate, PositioningParameterTypeProxy.PositioningParameterType_Rate);
                this.Add(PositioningParameterType.MotionState, PositioningParameterTypeProxy.PositioningParameterType_MotionState);
            }
        }
    }
}
