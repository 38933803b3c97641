/*
 * Pairs each motion sensor state of the GNSS interface enum with the driver proxy enum value
 * through the shared mapping table base.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss;

namespace CorrectionSources
{
    class MotionSensorStateMap : MappingTable<MotionSensorStateMap, MotionSensorState, MotionSensorStateProxy>
    {
        /// <summary>
        /// Each of the four states is paired with the proxy member of the same name.
        /// </summary>
        protected override void Fill()
        {
            Add(MotionSensorState.MSS_Ok, MotionSensorStateProxy.MSS_Ok);
            Add(MotionSensorState.MSS_NeedsCalibration, MotionSensorStateProxy.MSS_NeedsCalibration);
            Add(MotionSensorState.MSS_CalibrationExpired, MotionSensorStateProxy.MSS_CalibrationExpired);
            Add(MotionSensorState.MSS_SensorError, MotionSensorStateProxy.MSS_SensorError);
        }
    }
}
