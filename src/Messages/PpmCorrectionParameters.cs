/*
 * Supplies PPM correction values from the connected device: after EnsureConnected, the carrier
 * wave length property returns the device's OriginX and the refractive index property returns its
 * OriginY.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces;

namespace Messages
{
  internal class PpmCorrectionParameters : SsiPpmCorrectionParameterBase
  {
    private readonly VisionDriver driver;

    public PpmCorrectionParameters(VisionDriver driver)
    {
      this.driver = driver;
    }

    public override double CarrierWaveLength
    {
      get
      {
        this.driver.EnsureConnected();
        return this.driver.Device.OriginX;
      }
    }

    public override double RefractiveIndex
    {
      get
      {
        this.driver.EnsureConnected();
        return this.driver.Device.OriginY;
      }
    }
  }
}
