/*
 * Builds the common IMU centering alignment error from an instrument error proxy by copying its
 * yaw, pitch and roll once at construction.
 */
using System;
using TorvaDor.DriverCommon.Interfaces.Corrections;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Common.Bridge.Features.CorrectionValues
{
	public class ImuCenteringAlignmentError: TorvaDor.DriverCommon.Interfaces.Corrections.ImuCenteringAlignmentError
	{
		/// <summary>
		/// The typed proxy is looked up separately for each of the three arguments. The values are
		/// copied, so later changes in the proxy are not seen.
		/// </summary>
		public ImuCenteringAlignmentError(IInstrumentErrorProxy errorProxy)
			:base(getImuCenteringAlignmentError(errorProxy).getYaw(),
			  getImuCenteringAlignmentError(errorProxy).getPitch(),
			  getImuCenteringAlignmentError(errorProxy).getRoll())
		{
		}

		/// <summary> Returns the Proxy Object ImuCenteringAlignmentError</summary>
		private static IImuCenteringAlignmentErrorProxy getImuCenteringAlignmentError(IInstrumentErrorProxy ip)
		{
			return IImuCenteringAlignmentErrorProxy.getImuCenteringAlignmentError(ip);
		}
	}
}
