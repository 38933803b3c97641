/*
 * Sets and reads the device's horizontal circle adjustment, which offsets the horizontal angle.
 */
using TorvaDor.DriverCommon.Interfaces.TotalStation;

namespace Messages;

internal class HorizontalAngleAdapter : SsiHorizontalAngleAdjustmentBase
{
	private readonly VisionDriver driver;

	public HorizontalAngleAdapter(VisionDriver driver)
	{
		this.driver = driver;
	}

	public override void SetHorizontalAngleOffset(double horizontalAngle)
	{
		this.driver.BeginOperation("SetHorizontalAngle");
		try
		{
			this.driver.Device.SetHorizontalCircleAdjustment(horizontalAngle);
		}
		finally
		{
			this.driver.ExitBusyState();
		}
	}

	public override double GetHorizontalAngleOffset()
	{
		// Reading only checks the connection. It does not enter the busy state that the setter
		// brackets with BeginOperation and ExitBusyState.
		this.driver.EnsureConnected();
		return this.driver.Device.GetHorizontalCircleAdjustment();
	}
}
