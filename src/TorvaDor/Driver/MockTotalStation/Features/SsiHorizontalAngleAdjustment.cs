/*
 * Stores and reads the horizontal angle offset on the mock sensor's simulator. The setter raises
 * any pending sensor errors before it writes the value, but the getter reads without that check.
 */
using TorvaDor.DriverCommon.Interfaces.TotalStation;

namespace TorvaDor.Driver.MockTotalStation.Features
{
    /// <summary>
    /// Total Station horizontal angle adjustment interface
    /// </summary>
    public class SsiHorizontalAngleAdjustment : SsiHorizontalAngleAdjustmentBase
    {
        private readonly MockSensor _mockSensor;

        /// <summary>
        /// Create an instance 
        /// </summary>
        public SsiHorizontalAngleAdjustment(MockSensor sensor)
        {
            _mockSensor = sensor;
        }

        /// <inheritdoc />
        public override void SetHorizontalAngleOffset(double horizontalAngleOffset)
        {
            _mockSensor.ThrowSensorErrors();
            // The offset is passed to the simulator unchanged.
            _mockSensor.Simulator.SetHorizontalAngleAdjustment(horizontalAngleOffset);
        }

        /// <inheritdoc />
        public override double GetHorizontalAngleOffset()
        {
            return _mockSensor.Simulator.GetHorizontalAngleAdjustment();
        }
    }
}
