using TorvaDor.Interfaces.Tilt;

namespace TorvaDor.Driver.MockBase
{
  public abstract partial class MockSimulatorBase
  {
    /// <summary>
    /// The simulated instrument stands levelled: its tilt is the small deviation of its axes, with
    /// noise, and always in the circle.
    /// </summary>
    public LevelTilt GetTilt()
    {
      return new LevelTilt(TiltState.InCircle, GetHzDev90(), GetVertDev90());
    }
  }
}
