using System.Collections.Generic;
using TorvaDor.Driver.MockTotalStation;
using TorvaDor.Driver.MockTotalStation.Features;
using TorvaDor.DriverCommon.Interfaces.Calibration;
using TorvaDor.Interfaces.Calibration;

namespace MockSciFeatures.Features
{
    /// <summary>
    /// The calibration of the automatic target recognition (autolock) of the simulated instrument.
    /// </summary>
    public class SsiAutomaticTargetRecognition : SsiCalibrationBase
    {
        private readonly CalibrationContainer[] _calibrations;

        public SsiAutomaticTargetRecognition(MockSensor sensor)
        {
            _calibrations = new CalibrationContainer[] { new AutolockCalibration(this, sensor) };
        }

        protected override IEnumerable<CalibrationContainer> Calibrations
        {
            get { return _calibrations; }
        }
    }
}
