namespace CorrectionSources
{
    using System;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Positioning;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss.Positioning;

    /// <summary>
    /// Tilted measurement through the driver; tilt-compensated observations arrive through a
    /// PositionListenerBridge registered with the driver while someone listens.
    /// </summary>
    internal class TiltedMeasurementInterface : SsiTiltedMeasurementBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiTiltedMeasurementProxy tiltedMeasurementProxy;

        private readonly ListenerBridgeContainer<PositioningObservationEventArgs, PositionListenerBridge> listenerContainer;

        public TiltedMeasurementInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
            : base(proxySensor)
        {
            this.sensor = proxySensor;
            this.tiltedMeasurementProxy = ISsiTiltedMeasurementProxy.getSsiTiltedMeasurement(interfaceProxy);
            this.listenerContainer = new ListenerBridgeContainer<PositioningObservationEventArgs, PositionListenerBridge>(proxySensor, this.tiltedMeasurementProxy.addPositionListener, this.tiltedMeasurementProxy.removePositionListener);
        }

        public override event EventHandler<PositioningObservationEventArgs> NewPositioningObservations
        {
            add { this.listenerContainer.Add(value); }
            remove { this.listenerContainer.Remove(value); }
        }

        public override TiltSensorCalibrationState GetTiltSensorCalibrationState()
        {
            this.CheckConnected();
            return (TiltSensorCalibrationState)this.tiltedMeasurementProxy.getTiltSensorCalibrationState();
        }

        public override void StartPositioning()
        {
            this.CheckConnected();
            this.tiltedMeasurementProxy.startPositioning();
            this.CurrentStreamingState = StreamingState.Started;
        }

        public override void StopPositioning()
        {
            this.CheckConnected();
            this.tiltedMeasurementProxy.stopPositioning();
            this.CurrentStreamingState = StreamingState.Stopped;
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
