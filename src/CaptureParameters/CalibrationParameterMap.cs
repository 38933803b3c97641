/*
 * Adds vision-specific entries to calibration mapping tables that translate between interface-side
 * enum values and proxy-side enum values. The vision parameter map extends its inherited table
 * with one extra pair, and a separate table is declared for calibration requirement types.
 */
using TorvaDor.DriverProxy.Common.Bridge.Features.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.Interfaces.Vision.Calibration;

namespace CaptureParameters
{
    internal class VisionCalibrationParameterMap : TorvaDor.DriverProxy.Common.Bridge.Features.Calibration.CalibrationParameterMap

    {
        protected override void Fill()
        {
            // Base entries are added first, so the vision table holds every inherited pair plus
            // the camera information pair.
            base.Fill();
            Add(CalibrationParameterTypeVision.CameraInformation, CalibrationParameterTypeProxy.CPT_CameraInformation);
        }
    }

    internal sealed class CalibrationRequirementMap : TorvaDor.DriverCommon.MappingTable<CalibrationRequirementMap, TorvaDor.Interfaces.Calibration.CalibrationRequirementType, CalibrationRequirementTypeProxy>
    {
        protected override void Fill()
        {
        }
        public TorvaDor.Interfaces.Calibration.ICalibrationRequirement CreateRequirement(ICalibrationRequirementProxy proxy)
        {
            var type = proxy.getType();
            switch (type)
            {
                default:
                    throw new System.ArgumentOutOfRangeException();
            }
        }
    }
}
