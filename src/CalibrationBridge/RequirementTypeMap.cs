/*
 * Pairs total-station calibration requirement types with their proxy counterparts and turns proxy
 * requirement objects into managed ones. Fill registers the two pairs that can be translated.
 * CreateRequirement branches on the type the proxy reports, converts to the specific proxy
 * interface, and copies its min and max bounds into a new managed requirement.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Calibration;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Calibration;
using TorvaDor.Interfaces.TotalStation.Calibration;

namespace CalibrationBridge
{
	internal class RequirementTypeMap : MappingTable<RequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>
	{
		protected override void Fill()
		{
			// Keys come from the total-station requirement types; only slope distance and vertical
			// angle are registered.
			Add(CalibrationRequirementTypeTotalstation.SlopeDistance, CalibrationRequirementTypeProxy.SlopeDistance);
			Add(CalibrationRequirementTypeTotalstation.VerticalAngle, CalibrationRequirementTypeProxy.VerticalAngle);
		}

		public ICalibrationRequirement CreateRequirement(ICalibrationRequirementProxy requirement)
		{
			// The type is read first so the matching static getter can convert the generic proxy
			// to the interface whose min and max getters are needed.
			CalibrationRequirementTypeProxy type = requirement.getType();
			if (type == CalibrationRequirementTypeProxy.VerticalAngle)
			{
				ICalibrationRequirementVerticalAngleProxy calibrationRequirementVerticalAngle = ICalibrationRequirementVerticalAngleProxy.getCalibrationRequirementVerticalAngle(requirement);
				return new CalibrationRequirementVerticalAngle(calibrationRequirementVerticalAngle.getVerticalAngleMin(), calibrationRequirementVerticalAngle.getVerticalAngleMax());
			}
			if (type == CalibrationRequirementTypeProxy.SlopeDistance)
			{
				ICalibrationRequirementSlopeDistanceProxy calibrationRequirementSlopeDistance = ICalibrationRequirementSlopeDistanceProxy.getCalibrationRequirementSlopeDistance(requirement);
				return new CalibrationRequirementSlopeDistance(calibrationRequirementSlopeDistance.getSlopeDistanceMin(), calibrationRequirementSlopeDistance.getSlopeDistanceMax());
			}
			// A requirement whose type is neither of these two throws.
			throw new System.ArgumentOutOfRangeException();
		}
	}
}
