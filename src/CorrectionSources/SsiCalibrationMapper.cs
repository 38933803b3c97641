/*
 * Extends the SSI calibration mapping with three GNSS-specific calibration kinds. MapCalibration
 * turns a calibration container from the proxy into a bridge object for mechanical misalignment,
 * misalignment reset or bias calibration, casting the container to its typed proxy first.
 * MapCalibrationType gives the matching GNSS calibration type for the same three kinds. Any other
 * kind falls through to the base implementation in both methods.
 */
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;

using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.Gnss.Calibration;

namespace CorrectionSources
{
    internal class SsiCalibrationMapper : TorvaDor.DriverProxy.Common.Bridge.Features.Calibration.SsiCalibration
    {
        /// <summary>
        /// Kept here so each bridge created in MapCalibration receives the same sensor that was
        /// passed to the base constructor.
        /// </summary>
        private readonly ProxySensor _proxySensor;

        public SsiCalibrationMapper(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
            : base(proxySensor, interfaceProxy)
        {
            _proxySensor = proxySensor;
        }

        protected override CalibrationContainer MapCalibration(ICalibrationContainerProxy calibrationContainerProxy)
        {
            switch (calibrationContainerProxy.getType())
            {
                case CalibrationTypeProxy.mechanicalMisalignmentCalibration:
                    return new MechanicalMisalignmentCalibrationBridge(_proxySensor, IMechanicalMisalignmentCalibrationProxy.getMechanicalMisalignmentCalibration(calibrationContainerProxy));
                case CalibrationTypeProxy.mechanicalMisalignmentCalibrationReset:
                    {
                        return new MechanicalMisalignmentResetBridge(_proxySensor, IMechanicalMisalignmentCalibrationResetProxy.getMechanicalMisalignmentCalibrationReset(calibrationContainerProxy));
                    }
                case CalibrationTypeProxy.biasCalibration:
                    return new BiasCalibrationBridge(_proxySensor, IBiasCalibrationProxy.getBiasCalibration(calibrationContainerProxy));
            }

            // Kinds not handled above, including unknown ones, are left to the base mapper.
            return base.MapCalibration(calibrationContainerProxy);
        }

        protected override CalibrationType MapCalibrationType(CalibrationTypeProxy calibrationTypeProxy)
        {
            // Handles the same three proxy kinds as MapCalibration, so a kind that gets a bridge
            // there also gets a GNSS type here; other kinds go to the base mapping.
            switch (calibrationTypeProxy)
            {
                case CalibrationTypeProxy.mechanicalMisalignmentCalibration:
                    return CalibrationTypeGNSS.MechanicalMisalignmentCalibration;
                case CalibrationTypeProxy.mechanicalMisalignmentCalibrationReset:
                    return CalibrationTypeGNSS.MechanicalMisalignmentCalibrationReset;
                case CalibrationTypeProxy.biasCalibration:
                    return CalibrationTypeGNSS.BiasCalibration;
            }

            return base.MapCalibrationType(calibrationTypeProxy);
        }
    }
}
