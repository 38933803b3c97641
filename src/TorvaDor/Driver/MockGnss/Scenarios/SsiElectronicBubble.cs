namespace TorvaDor.Driver.MockGnss.Scenarios
{
    using System;
    using TorvaDor.DriverCommon.Interfaces.Gnss;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss;
    using TorvaDor.Interfaces.Gnss.ElectronicBubble;

    /// <summary>
    /// Electronic bubble: the tilt of the simulated receiver, read or streamed on each tick, and
    /// the age of its last tilt calibration (SsiCalibration).
    /// </summary>
    public class SsiElectronicBubble : SsiElectronicBubbleBase
    {
        private readonly MockSensor sensor;

        private DateTime lastCalibration;

        public SsiElectronicBubble(MockSensor sensor)
            : base(MotionSensorState.MSS_NeedsCalibration)
        {
            this.sensor = sensor;
            this.sensor.Simulator.NewTiltValues += (sender, e) => this.OnTiltValuesChanged(e.TiltValues);
            this.sensor.Simulator.NewElectronicBubbleState += this.OnNewElectronicBubbleState;
        }

        public override TiltValues GetTiltValues()
        {
            this.sensor.ThrowSensorErrors(true);
            return this.sensor.Simulator.ReadTiltValues();
        }

        public override void StartStreamingTiltValues()
        {
            this.sensor.ThrowSensorErrors();
            this.sensor.Simulator.ResetElectronicBubble();
            this.StreamingState = StreamingState.Streaming;
        }

        public override void StartStreamingTiltValues(PositionRate tiltRate)
        {
            // The simulator sends its tilt on each tick, whatever the rate asked for.
            this.StartStreamingTiltValues();
        }

        public override void StopStreamingTiltValues()
        {
            this.sensor.ThrowSensorErrors(true);
            this.sensor.Simulator.StopTiltCalibration();
            this.StreamingState = StreamingState.Stopped;
        }

        public override CalibrationAgeInformation GetCalibrationAgeInformation()
        {
            this.sensor.ThrowSensorErrors(true);
            return new CalibrationAgeInformation(this.lastCalibration, this.sensor.Simulator.GetHelperServiceCancelCalibrationTimeout());
        }

        public override void SetCalibrationAgeLimit(int calibrationAgeLimit)
        {
            this.sensor.ThrowSensorErrors(true);
            this.sensor.Simulator.SetHelperServiceCancelCalibrationTimeout(calibrationAgeLimit);
        }

        private void OnNewElectronicBubbleState(object sender, ElectronicBubbleStateChangedEventArgs e)
        {
            this.lastCalibration = this.sensor.Simulator.GetSystemTime();
            this.OnElectronicBubbleStateChanged(e.State);
        }
    }
}
