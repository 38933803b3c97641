/*
 * Reports pressure for the base pressure contract by ensuring the driver is connected and then
 * reading the value straight from the device.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces;

namespace Messages
{
  internal class PressureSensorParameters : SsiPressureBase
  {
    private readonly VisionDriver driver;

    public PressureSensorParameters(VisionDriver driver)
    {
      this.driver = driver;
    }

    public override double GetPressure()
    {
      this.driver.EnsureConnected();
      return this.driver.Device.GetPressure();
    }
  }
}
